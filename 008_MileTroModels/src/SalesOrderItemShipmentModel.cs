/*
 * Links one sales order item to one shipment, holding each side both as an ID and as a full model.
 * Explicit interface implementations route ISalesOrderItemShipmentModel reads and writes to the
 * concrete properties, so both views share one value.
 */
namespace MileTro.Models
{
    using Interfaces.Models;

    /// <summary>
    /// <see cref="ISalesOrderItemShipmentModel"/>
    /// </summary>
    public class SalesOrderItemShipmentModel : BaseModel, ISalesOrderItemShipmentModel
    {
        /// <summary>
        /// <see cref="ISalesOrderItemShipmentModel.SalesOrderItemID"/>
        /// </summary>
        public int SalesOrderItemID { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderItemShipmentModel.SalesOrderItem"/>
        /// </summary>
        public SalesItemBaseModel SalesOrderItem { get; set; }
        ISalesItemBaseModel ISalesOrderItemShipmentModel.SalesOrderItem
        {
            get { return SalesOrderItem; }
            // Setting through the interface casts the value. Any value that is not a
            // SalesItemBaseModel, or for Shipment not a ShipmentModel, throws
            // InvalidCastException; null is stored as is.
            set { SalesOrderItem = (SalesItemBaseModel)value; }
        }

        /// <summary>
        /// <see cref="ISalesOrderItemShipmentModel.ShipmentID"/>
        /// </summary>
        public int ShipmentID { get; set; }

        /// <summary>
        /// <see cref="ISalesOrderItemShipmentModel.Shipment"/>
        /// </summary>
        public ShipmentModel Shipment { get; set; }
        IShipmentModel ISalesOrderItemShipmentModel.Shipment
        {
            get { return Shipment; }
            set { Shipment = (ShipmentModel)value; }
        }
    }
}
