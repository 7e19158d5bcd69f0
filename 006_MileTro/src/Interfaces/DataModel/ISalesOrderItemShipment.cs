/*
 * Joins a sales order item to a shipment, so a line can belong to several shipments; both IDs are
 * required.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Joins a sales order item to a shipment
	/// </summary>
	public interface ISalesOrderItemShipment
		: IBase
	{
		int SalesOrderItemID { get; set; }
		[XmlIgnore]
		SalesOrderItem SalesOrderItem { get; set; }
		int ShipmentID { get; set; }
		[XmlIgnore]
		Shipment Shipment { get; set; }
	}
}
