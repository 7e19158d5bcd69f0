/*
 * Links one sales order to one purchase order, keeping each side's integer ID next to its model
 * object.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;

    public class SalesOrderPurchaseOrderModel : BaseModel, ISalesOrderPurchaseOrderModel
    {
        #region Helper Models
        /// <summary>
        /// A SalesOrderPurchaseOrderModel must be correlated with a PurchaseOrderModel
        /// </summary>
        public int PurchaseOrderID { get; set; }
        /// <summary>
        /// The ID and the object are separate properties, and nothing here keeps PurchaseOrderID in
        /// step with PurchaseOrder.
        /// </summary>
        public PurchaseOrderModel PurchaseOrder { get; set; }
        /// <summary>
        /// Setter casts to PurchaseOrderModel, so null passes but another IPurchaseOrderModel
        /// implementation throws InvalidCastException; the SalesOrder member below follows the same
        /// rule.
        /// </summary>
        IPurchaseOrderModel ISalesOrderPurchaseOrderModel.PurchaseOrder
        {
            get { return this.PurchaseOrder; }
            set { this.PurchaseOrder = (PurchaseOrderModel)value; }
        }

        /// <summary>
        /// A SalesOrderPurchaseOrderModel must be correlated with a SalesOrderModel
        /// </summary>
        public int SalesOrderID { get; set; }
        public SalesOrderModel SalesOrder { get; set; }
        ISalesOrderModel ISalesOrderPurchaseOrderModel.SalesOrder
        {
            get { return this.SalesOrder; }
            set { this.SalesOrder = (SalesOrderModel)value; }
        }
        #endregion
    }
}
