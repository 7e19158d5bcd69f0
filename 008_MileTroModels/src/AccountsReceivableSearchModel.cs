/*
 * Receivables search criteria that adds billing name, account name and sales order number to the
 * base search. The order number defaults to zero.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class AccountsReceivableSearchModel : BaseSearchModel, IAccountsReceivableSearchModel
	{
		public string BillingFirstName { get; set; }

		public string BillingLastName { get; set; }

		public string AccountName { get; set; }

		public int SalesOrderNumber { get; set; }
	}
}
