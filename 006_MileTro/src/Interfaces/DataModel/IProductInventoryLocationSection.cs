/*
 * Holds how much of one product sits in one inventory location section. The broken quantity is
 * kept in its own nullable field, and both IDs are required.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Quantities of product at each inventory location section.
	/// </summary>
	public interface IProductInventoryLocationSection
		: IBase
	{
		decimal? Quantity { get; set; }
		decimal? QuantityBroken { get; set; }

		int InventoryLocationSectionID { get; set; }
		[XmlIgnore]
		InventoryLocationSection InventoryLocationSection { get; set; }
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
	}
}
