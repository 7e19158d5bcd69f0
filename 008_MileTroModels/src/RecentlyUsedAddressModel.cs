/*
 * Pairs a shipping contact with a billing contact for one recently used address.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class RecentlyUsedAddressModel : IRecentlyUsedAddressModel
	{
		public ContactModel ShippingContact { get; set; }
		public ContactModel BillingContact { get; set; }
		/// <summary>
		/// Interface setters cast to ContactModel, so other IContactModel types throw
		/// InvalidCastException.
		/// </summary>
		IContactModel IRecentlyUsedAddressModel.ShippingContact { get { return ShippingContact; } set { ShippingContact = (ContactModel)value; } }
		IContactModel IRecentlyUsedAddressModel.BillingContact { get { return BillingContact; } set { BillingContact = (ContactModel)value; } }
	}
}
