/*
 * Declares one lookup that takes a string id and an optional current account model.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountController
	{
		IAccountModel Get(string id, IAccountModel currentModel = null);
	}
}
