// Stand-in for the third-party account system that /Account/Sync/{Key} pulls accounts from (it can't be had here):
// it knows every key as an account of that name, of the default type and status (Standard, Active, looked up by name),
// and has nothing newer than the stored account.
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;

namespace MileTro.Workflow
{
	public class ThirdPartyAccountController : IAccountController
	{
		public IAccountModel Get(string id, IAccountModel currentModel = null) => currentModel
			?? new AccountModel { CustomKey = id, Name = id, Active = true, Type = new TypeModel { Name = "Standard" }, Status = new StatusModel { Name = "Active" } };
	}
}
