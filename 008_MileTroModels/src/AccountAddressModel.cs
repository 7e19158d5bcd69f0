/*
 * An address in an account's address book, flagged as primary and/or billing.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AccountAddressModel : NameableBaseModel, IAccountAddressModel
	{
		public int AccountID { get; set; }
		public int AddressID { get; set; }
		public AddressModel Address { get; set; }
		IAddressModel IAccountAddressModel.Address { get { return Address; } set { Address = (AddressModel)value; } }
		public bool IsPrimary { get; set; }
		public bool IsBilling { get; set; }
	}
}
