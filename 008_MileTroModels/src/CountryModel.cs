/*
 * Country record: a code plus its tax-country and region lists, also exposed as interface lists.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class CountryModel : NameableBaseModel, ICountryModel
	{
		public string Code { get; set; }
		public List<TaxCountryModel> TaxCountries { get; set; }
		/// <summary>
		/// The interface getter builds a new list, so edits to it leave TaxCountries unchanged; the
		/// setter throws InvalidCastException for items that are not TaxCountryModel.
		/// </summary>
		List<ITaxCountryModel> ICountryModel.TaxCountries { get { return TaxCountries == null ? null : TaxCountries.ToList<ITaxCountryModel>(); } set { TaxCountries = value != null ? value.Cast<TaxCountryModel>().ToList() : null; } }
		public List<RegionModel> Regions { get; set; }
		List<IRegionModel> ICountryModel.Regions { get { return Regions == null ? null : Regions.ToList<IRegionModel>(); } set { Regions = value != null ? value.Cast<RegionModel>().ToList() : null; } }
	}
}
