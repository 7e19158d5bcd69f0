/*
 * Works out the tax of a cart or order from the Tax tables. The ship-to address is placed in its
 * country, region and district (by ID, else by code); the rate is the sum of the active
 * TaxCountry, TaxRegion and TaxDistrict rates found for them. It applies to the taxable lines
 * (lines whose product is not marked IsTaxable = false) and the shipping line, and is rounded to
 * the cent.
 */
namespace MileTro.Service.Integrations
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Providers;

	public class TaxProvider : ITaxProvider
	{
		private readonly IMileTroEntities context;

		public TaxProvider() : this(RegistryLoader.ContainerInstance.GetInstance<IMileTroEntities>()) { }

		public TaxProvider(IMileTroEntities context)
		{
			this.context = context;
		}

		public decimal Calculate(TaxEntityType entityType, IAddressModel shipTo, List<ISalesItemBaseModel> items, ISalesItemBaseModel shippingLine, string id)
		{
			if (shipTo == null || items == null) return 0m;
			var rate = GetRate(shipTo);
			if (rate == 0m) return 0m;
			var productIDs = items.Where(i => i.ProductID.HasValue).Select(i => i.ProductID.Value).Distinct().ToList();
			var untaxed = context.Products.Where(p => productIDs.Contains(p.ID) && p.IsTaxable == false).Select(p => p.ID).ToList();
			var taxable = items.Where(i => i.Active && !(i.ProductID.HasValue && untaxed.Contains(i.ProductID.Value))).Sum(i => i.ExtendedPrice)
				+ (shippingLine?.ExtendedPrice ?? 0m);
			return Math.Round(taxable * rate, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>The summed rate of the address's country, region and district.</summary>
		public decimal GetRate(IAddressModel address)
		{
			var countryCode = address.CountryCode ?? address.CountryCustomKey;
			var countryID = address.CountryID ?? context.Countries.Where(c => c.Active && (c.Code == countryCode || c.CustomKey == countryCode)).Select(c => (int?)c.ID).FirstOrDefault();
			var regionCode = address.StateProvinceCode ?? address.RegionCustomKey;
			var regionID = address.RegionID ?? context.Regions.Where(r => r.Active && (countryID == null || r.CountryID == countryID) && (r.Code == regionCode || r.CustomKey == regionCode)).Select(r => (int?)r.ID).FirstOrDefault();
			var districtCode = address.DistrictCode ?? address.DistrictCustomKey;
			var districtID = address.DistrictID ?? context.Districts.Where(d => d.Active && d.RegionID == regionID && (d.Code == districtCode || d.CustomKey == districtCode)).Select(d => (int?)d.ID).FirstOrDefault();
			return (context.TaxCountries.Where(t => t.Active && t.CountryID == countryID).Select(t => (decimal?)t.Rate).Sum() ?? 0m)
				+ (context.TaxRegions.Where(t => t.Active && t.RegionID == regionID).Select(t => (decimal?)t.Rate).Sum() ?? 0m)
				+ (context.TaxDistricts.Where(t => t.Active && t.DistrictID == districtID).Select(t => (decimal?)t.Rate).Sum() ?? 0m);
		}
	}
}
