/*
 * Links a primary product to an associated one with a quantity, unit and sort order. Both IDs are
 * non-nullable ints, so under Entity Framework conventions both ends are required.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Defines the relationship between one Product entity and another associated Product entity.
	/// </summary>
	public interface IProductAssociation
		: IHaveANullableTypeBase<ProductAssociationType>, IHaveAttributeValuesBase<ProductAssociationAttribute>, IBase
	{
		decimal? Quantity { get; set; }
		string UnitOfMeasure { get; set; }
		int? SortOrder { get; set; }

		int PrimaryProductID { get; set; }
		[XmlIgnore]
		Product PrimaryProduct { get; set; }
		int AssociatedProductID { get; set; }
		[XmlIgnore]
		Product AssociatedProduct { get; set; }
	}
}
