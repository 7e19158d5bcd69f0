/*
 * Search filter for vendors by account number (exact when AccountNumberStrict is set), notes and
 * the IDs of the linked records.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorSearchModel : ContactableBaseSearchModel, IVendorSearchModel
	{
		public string AccountNumber { get; set; }
		public bool? AccountNumberStrict { get; set; }
		public string Notes { get; set; }
		public int? CompanyID { get; set; }
		public int? ContactID { get; set; }
		public int? AddressID { get; set; }
		public int? TermID { get; set; }
		public int? ContactMethodID { get; set; }
		public int? VendorsShipViaID { get; set; }
	}
}
