/*
 * Describes an optional rounding rule chosen by string keys for price point, product, currency and
 * unit of measure rather than by foreign keys, with three integer rounding settings.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;

	/// <summary>
	/// If product pricing needs to accomodate alternate rounding rules, this table is optionally used to change rounding behavior by PricePoint/Product/UnitOfMeasure combination
	/// </summary>
	public interface IPriceRounding
		: IBase
	{
		string PricePointKey { get; set; }
		string ProductKey { get; set; }
		string CurrencyKey { get; set; }
		string UnitOfMeasure { get; set; }

		int RoundHow { get; set; }
		int RoundTo { get; set; }
		int RoundingAmount { get; set; }
	}
}
