/*
 * The price factory's settings, read once from the application settings under
 * SystemValues.Modes.TieredPricingMode (the mode itself under ".Enabled"), with plain defaults:
 * currency USD, no markup, price point WEB, unit EACH, tiered pricing off.
 */
namespace MileTro.Workflow
{
	using System.Configuration;
	using System.Globalization;
	using Interfaces.Factories;

	public class PriceFactorySettings : IPriceFactorySettings
	{
		private const string Prefix = "SystemValues.Modes.TieredPricingMode.";

		public string DefaultCurrencyKey { get; } = Setting("DefaultCurrencyKey") ?? "USD";

		public decimal DefaultMarkupRate { get; } = decimal.TryParse(Setting("DefaultMarkupRate"), NumberStyles.Number, CultureInfo.InvariantCulture, out var rate) ? rate : 0m;

		public string DefaultPricePointKey { get; } = Setting("DefaultPricePointKey") ?? "WEB";

		public string DefaultUnitOfMeasure { get; } = Setting("DefaultUnitOfMeasure") ?? "EACH";

		public bool UseTieredPricingMode { get; } = string.Equals(Setting("Enabled"), "true", System.StringComparison.OrdinalIgnoreCase);

		private static string Setting(string name)
		{
			var value = ConfigurationManager.AppSettings[Prefix + name];
			return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
		}
	}
}
