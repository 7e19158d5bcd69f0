/*
 * One postal code with its city, county, state, time zone and coordinates.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ZipCodeModel : BaseModel, IZipCodeModel
	{
		/// <summary>
		/// Held as an int, so leading zeros are dropped: 02134 is stored as 2134 and needs padding
		/// to five digits when shown.
		/// </summary>
		public int ZipCode1 { get; set; }
		public string ZipType { get; set; }
		public string CityName { get; set; }
		public string CityType { get; set; }
		public string CountyName { get; set; }
		/// <summary>
		/// FIPS and MSA codes are numeric and nullable, so null marks a missing code.
		/// </summary>
		public long? CountyFIPS { get; set; }
		public string StateName { get; set; }
		public string StateAbbreviation { get; set; }
		public long? StateFIPS { get; set; }
		public long? MSACode { get; set; }
		public string AreaCode { get; set; }
		public string TimeZone { get; set; }
		public long? UTC { get; set; }
		public string DST { get; set; }
		public decimal? Latitude { get; set; }
		public decimal? Longitude { get; set; }
	}
}
