/*
 * Joins a reviewed product to a review. Both IDs are required ints, and neither navigation is
 * written to XML.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// A child entity for adding product reviews to a product. Reviews for products are tracked in the Product Reviews database table.
	/// </summary>
	public interface IProductReview
		: IBase
	{
		int ReviewedProductID { get; set; }
		[XmlIgnore]
		Product ReviewedProduct { get; set; }
		int ReviewID { get; set; }
		[XmlIgnore]
		Review Review { get; set; }
	}
}
