/*
 * One row of a customer order search: the order's ID, purchase date, product code and status, with
 * its total and outstanding amount as decimals.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CustomerOrderSearchResultModel : BaseModel, ICustomerOrderSearchResultModel
    {
        public int OrderID { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string ProductCode { get; set; }
        public string OrderStatus { get; set; }
        public decimal OrderTotal { get; set; }
        public decimal OutstandingTotal { get; set; }
    }
}
