/*
 * Declares the district contract on the nameable base workflow, adding a lookup by a code string.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// District workflow
	/// </summary>
	public interface IDistrictWorkflow : IWorkflowForNameableBases<IDistrictModel, IDistrictSearchModel, IDistrict, District>
	{
		IDistrictModel GetByCode(string code);
	}
}
