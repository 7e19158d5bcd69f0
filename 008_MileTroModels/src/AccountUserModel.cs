/*
 * Links a user to an account with a type and a status (for instance a pending invitation).
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AccountUserModel : BaseModel, IAccountUserModel
	{
		public int AccountID { get; set; }
		public AccountModel Account { get; set; }
		IAccountModel IAccountUserModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
		public int UserID { get; set; }
		public int TypeID { get; set; }
		public int StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel IAccountUserModel.Status { get { return Status; } set { Status = (StatusModel)value; } }
	}
}
