/*
 * One row of a payables search result: purchase order number, optional order number, total amount,
 * status text and dates. Only the purchase order number is a non-nullable value.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
	public class AccountsPayableSearchResultModel : BaseModel, IAccountsPayableSearchResultModel
	{
        public int PurchaseOrderNumber { get; set; }
        public int? OrderNumber { get; set; }
        public decimal? TotalAmount { get; set; }
        public DateTime? EstimatedArrival { get; set; }
        public string PurchaseOrderStatus { get; set; }
        public DateTime? DateRelease { get; set; }
        public DateTime? DateReceived { get; set; }
	}
}
