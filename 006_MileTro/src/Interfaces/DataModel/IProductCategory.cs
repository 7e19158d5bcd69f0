/*
 * Joins one product to one category with a sort order. Both IDs are required ints, and both
 * navigations are kept out of XML serialization.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Joins a category to the product table.
	/// </summary>
	public interface IProductCategory
		: IHaveAttributeValuesBase<ProductCategoryAttribute>, IBase, IHaveJsonAttributesBase
	{
		int? SortOrder { get; set; }

		int CategoryID { get; set; }
		[XmlIgnore]
		Category Category { get; set; }
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
	}
}
