/*
 * Links an account to a price point, carrying each side as an ID, a key and a full model.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AccountPricePointModel : BaseModel, IAccountPricePointModel
	{
		public int AccountID { get; set; }
		public string AccountKey { get; set; }
		public AccountModel Account { get; set; }
		/// <summary>
		/// Setting through the interface casts, so a non-AccountModel value throws
		/// InvalidCastException; the PricePoint setter below does the same for price points.
		/// </summary>
		IAccountModel IAccountPricePointModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
		public int PricePointID { get; set; }
		public string PricePointKey { get; set; }
		public PricePointModel PricePoint { get; set; }
		IPricePointModel IAccountPricePointModel.PricePoint { get { return PricePoint; } set { PricePoint = (PricePointModel)value; } }
	}
}
