/*
 * Region record within a country, with its districts, tax regions and links to other regions. Each
 * list is stored as a concrete model list and mirrored through IRegionModel. The interface getter
 * returns a fresh copy, or null when the list is null, and the setter replaces the stored list
 * with a cast copy. Because of that copy, callers working through the interface must assign a
 * whole list back; adding to the returned list changes nothing stored.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class RegionModel : NameableBaseModel, IRegionModel
	{
		[ApiMember(Name = "Code", DataType = "string", ParameterType = "body", IsRequired = true, Description = "Region Code")]
		public string Code { get; set; }
		/// <summary>
		/// Only Code and CountryID are marked required in the API metadata; the nested Country and
		/// CountryKey are optional extras.
		/// </summary>
		[ApiMember(Name = "CountryID", DataType = "int", ParameterType = "body", IsRequired = true, Description = "Country ID")]
		public int CountryID { get; set; }
		[ApiMember(Name = "Country", DataType = "CountryModel", ParameterType = "body", IsRequired = false, Description = "Country")]
		public CountryModel Country { get; set; }
		ICountryModel IRegionModel.Country { get { return Country; } set { Country = (CountryModel)value; } }
		[ApiMember(Name = "CountryKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "Country Key")]
		public string CountryKey { get; set; }

		[ApiMember(Name = "Districts", DataType = "List<DistrictModel>", ParameterType = "body", IsRequired = false, Description = "Region Districts")]
		public List<DistrictModel> Districts { get; set; }
		/// <summary>
		/// Cast&lt;DistrictModel&gt; runs during ToList, so one item of another IDistrictModel type
		/// makes the whole assignment throw InvalidCastException before Districts is replaced.
		/// </summary>
		List<IDistrictModel> IRegionModel.Districts { get { return Districts == null ? null : Districts.ToList<IDistrictModel>(); } set { Districts = value != null ? value.Cast<DistrictModel>().ToList() : null; } }
		[ApiMember(Name = "TaxRegions", DataType = "List<TaxRegionModel>", ParameterType = "body", IsRequired = false, Description = "Region Tax Regions")]
		public List<TaxRegionModel> TaxRegions { get; set; }
		List<ITaxRegionModel> IRegionModel.TaxRegions { get { return TaxRegions == null ? null : TaxRegions.ToList<ITaxRegionModel>(); } set { TaxRegions = value != null ? value.Cast<TaxRegionModel>().ToList() : null; } }
		/// <summary>
		/// Both InterRegionKeys and InterRegionRelations hold InterRegionModel links between this
		/// region and others.
		/// </summary>
		[ApiMember(Name = "InterRegionKeys", DataType = "List<InterRegionModel>", ParameterType = "body", IsRequired = false, Description = "Inter Region Keys")]
		public List<InterRegionModel> InterRegionKeys { get; set; }
		List<IInterRegionModel> IRegionModel.InterRegionKeys { get { return InterRegionKeys == null ? null : InterRegionKeys.ToList<IInterRegionModel>(); } set { InterRegionKeys = value != null ? value.Cast<InterRegionModel>().ToList() : null; } }
		[ApiMember(Name = "InterRegionRelations", DataType = "List<InterRegionModel>", ParameterType = "body", IsRequired = false, Description = "Region Relationships")]
		public List<InterRegionModel> InterRegionRelations { get; set; }
		List<IInterRegionModel> IRegionModel.InterRegionRelations { get { return InterRegionRelations == null ? null : InterRegionRelations.ToList<IInterRegionModel>(); } set { InterRegionRelations = value != null ? value.Cast<InterRegionModel>().ToList() : null; } }
	}
}
