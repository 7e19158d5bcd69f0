/*
 * Payables search criteria that adds carrier and purchase order status filters to the base search.
 * The int IDs hold zero when unset.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class AccountsPayableSearchModel : BaseSearchModel, IAccountsPayableSearchModel
	{
		public int ShippingCarrierID { get; set; }
		public string ShippingCarrierName { get; set; }
		public string PurchaseOrderStatus { get; set; }
		public int PurchaseOrderStatusID { get; set; }
	}
}
