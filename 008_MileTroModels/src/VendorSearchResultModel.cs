/*
 * One vendor row in a search result: contact name, email, fax, phone and contact method as
 * strings, plus whether the vendor allows drop shipping.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorSearchResultModel : NameableBaseModel, IVendorSearchResultModel
	{
		public string ContactFullName { get; set; }
		public string ContactEmail { get; set; }
		public string ContactFax { get; set; }
		public string ContactPhone { get; set; }
		public string ContactMethod { get; set; }
		public bool AllowDropShip { get; set; }
	}
}
