/*
 * Declares address book operations keyed by account ID. Create and update return a model, and
 * deactivation is offered by int ID or by string key.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IAddressBookWorkflow
	{
		List<IAccountAddressModel> GetAddressBook(int accountID);
		IAccountAddressModel CreateAddressInBook(IAccountAddressModel request);
		IAccountAddressModel UpdateAddressInBook(IAccountAddressModel request);
		bool DeactivateAddressInBook(int id);
		bool DeactivateAddressInBook(string key);
	}
}
