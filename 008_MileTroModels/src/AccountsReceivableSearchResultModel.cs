/*
 * One row of a receivables search result describing a sales order's payment: amount, authorization
 * flag, method, billing and account names, quantity and status. The order date, amount and flag
 * are non-nullable and read as defaults when unset, while the received date and status ID may be
 * null.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
	public class AccountsReceivableSearchResultModel : BaseModel, IAccountsReceivableSearchResultModel
	{
		public int SalesOrderNumber { get; set; }
		
		public DateTime SalesOrderDate { get; set; }
		
		public decimal PaymentAmount { get; set; }
		
		public bool PaymentAuthorized { get; set; }
		
		public DateTime? PaymentReceived { get; set; }
		
		public string PaymentMethodName { get; set; }

		public int PaymentMethodID { get; set; }
		
		public string AccountName { get; set; }
		
		public string BillingFirstName { get; set; }
		
		public string BillingLastName { get; set; }
		
		public decimal Quantity { get; set; }
		
		public string StatusName { get; set; }

		public int? StatusID { get; set; }
	}
}
