/*
 * Records one discount applied to a sales order item, linked by SalesOrderID and SalesOrderItemID,
 * with the discount's name, description and optional code. It closes the generic base over
 * ISalesItemBaseModel and overrides SalesItem to carry the related item.
 */
namespace MileTro.Models
{
    using Interfaces.Models;

    /// <summary>
    /// <see cref="ISalesOrderItemDiscountModel"/>
    /// </summary>
    public class SalesOrderItemDiscountModel : SalesItemDiscountBaseModel<ISalesItemBaseModel>, ISalesOrderItemDiscountModel
    {
        public int SalesOrderItemDiscountID { get; set; }
        public int SalesOrderID { get; set; }
        public int SalesOrderItemID { get; set; }
        public string DiscountName { get; set; }
        public string DiscountDescription { get; set; }
        public int? DiscountCodeID { get; set; }
        public string DiscountCode { get; set; }

        /// <summary>
        /// SalesOrderItem
        /// </summary>
        public override ISalesItemBaseModel SalesItem { get; set; }
    }
}
