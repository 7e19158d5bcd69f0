/*
 * A postal address. Country, region and district may each be given by ID, key, code or name, or
 * by model; RegionCustom and CountryCustom carry free text when no record matches.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AddressModel : ContactableBaseModel, IAddressModel
	{
		public string Street1 { get; set; }
		public string Street2 { get; set; }
		public string City { get; set; }
		public string PostalCode { get; set; }
		public string StateProvinceCode { get; set; }

		public int? CountryID { get; set; }
		public string CountryCustomKey { get; set; }
		public string CountryCode { get; set; }
		public string CountryName { get; set; }
		public string CountryCustom { get; set; }
		public CountryModel Country { get; set; }
		ICountryModel IAddressModel.Country { get { return Country; } set { Country = (CountryModel)value; } }
		public int? RegionID { get; set; }
		public string RegionCustomKey { get; set; }
		public string RegionName { get; set; }
		public string RegionCustom { get; set; }
		public RegionModel Region { get; set; }
		IRegionModel IAddressModel.Region { get { return Region; } set { Region = (RegionModel)value; } }
		public int? DistrictID { get; set; }
		public string DistrictCustomKey { get; set; }
		public string DistrictCode { get; set; }
		public DistrictModel District { get; set; }
		IDistrictModel IAddressModel.District { get { return District; } set { District = (DistrictModel)value; } }
	}
}
