/*
 * Holds a saved payment card tied to an account and a billing address, with a quick completeness
 * check for use before the card is saved or charged.
 */
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class WalletModel : NameableBaseModel, IWalletModel
	{
		public string CreditCardNumber { get; set; }
		public int? ExpirationMonth { get; set; }
		public int? ExpirationYear { get; set; }
		public string Token { get; set; }
		public string CardType { get; set; }
        public int AccountID { get; set; }
        public AccountModel Account { get; set; }
        /// <summary>
        /// The setter casts, so assigning an IAccountModel that is not an AccountModel throws
        /// InvalidCastException; null passes through as null.
        /// </summary>
        IAccountModel IWalletModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
        public int AccountAddressID { get; set; }
        public AccountAddressModel AccountAddress { get; set; }
        IAccountAddressModel IWalletModel.AccountAddress { get { return AccountAddress; } set { AccountAddress = (AccountAddressModel)value; } }
        /// <summary>
        /// Returns false when the card number is null or empty, or when either ID is negative. Zero
        /// IDs pass, so an unset ID of 0 still validates. Expiration, token and card type are not
        /// checked.
        /// </summary>
        public bool Validate()
		{
			if (string.IsNullOrEmpty(this.CreditCardNumber))
				return false;
			if (this.AccountID < 0)
				return false;
			if (this.AccountAddressID < 0)
				return false;

			return true;
		}

	}
}
