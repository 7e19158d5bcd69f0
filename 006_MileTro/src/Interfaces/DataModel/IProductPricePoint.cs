/*
 * Gives one product's price for a quantity range and unit of measure, with an optional percent
 * discount. It can also be tied to a price point and a rounding rule through nullable IDs.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Defines pricing for a given product for a given currency and unit of measure.
	/// </summary>
	public interface IProductPricePoint
		: IBase
	{
		decimal? Price { get; set; }
		/// <summary>
		/// Both bounds are nullable ints, so a null leaves that end of the range unset.
		/// </summary>
		int? MinQuantity { get; set; }
		int? MaxQuantity { get; set; }

		decimal? PercentDiscount { get; set; }
		string UnitOfMeasure { get; set; }


		// Single related record
		int? PricePointID { get; set; }
		[XmlIgnore]
		PricePoint PricePoint { get; set; }
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
		int? PriceRoundingID { get; set; }
		[XmlIgnore]
		PriceRounding PriceRounding { get; set; }
	}
}
