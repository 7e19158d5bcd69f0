/*
 * One row of a purchase order search result. Quantity is a non-nullable decimal and reads 0 when
 * unset while the dates stay null, and SalesOrderIDs is a single string, not a list.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using System;

    public class PurchaseOrderSearchResultModel : BaseModel, IPurchaseOrderSearchResultModel
    {
        public string VendorName { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? EstimatedArrivalDate { get; set; }
        public string Status { get; set; }
        public string SalesOrderIDs { get; set; }
        public DateTime? DateReleased { get; set; }
        public DateTime? DateReceived { get; set; }
    }
}
