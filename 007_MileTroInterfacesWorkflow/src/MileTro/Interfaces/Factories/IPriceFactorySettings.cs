/*
 * Declares read-only pricing defaults: currency, markup rate, price point key, unit of measure and
 * a tiered-mode flag.
 */
namespace MileTro.Interfaces.Factories
{
	public interface IPriceFactorySettings
	{
		string DefaultCurrencyKey { get; }
		decimal DefaultMarkupRate { get; }
		string DefaultPricePointKey { get; }
		string DefaultUnitOfMeasure { get; }
		bool UseTieredPricingMode { get; }
	}
}
