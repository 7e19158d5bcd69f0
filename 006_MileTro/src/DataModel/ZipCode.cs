/*
 * Entity Framework entity for one postal code lookup row, holding its city, county, state, area
 * code, time zone and coordinates. It has no foreign keys or navigations, so this class links it
 * to no other table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Geography.ZipCode")]
	public class ZipCode : IZipCode
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// Kept as an int, so leading zeros are not stored: text such as 01234 reads back as 1234
		/// and must be padded when shown.
		/// </summary>
		public int ZipCode1 { get; set; }

		[StringIsUnicode(false)]
		public string ZipType { get; set; }

		[StringIsUnicode(false)]
		public string CityName { get; set; }

		[StringIsUnicode(false)]
		public string CityType { get; set; }

		[StringIsUnicode(false)]
		public string CountyName { get; set; }

		/// <summary>
		/// The FIPS codes are numeric as well, so any leading zeros in them are also dropped.
		/// </summary>
		public long? CountyFIPS { get; set; }

		[StringIsUnicode(false)]
		public string StateName { get; set; }

		[StringIsUnicode(false)]
		public string StateAbbreviation { get; set; }

		public long? StateFIPS { get; set; }

		public long? MSACode { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string AreaCode { get; set; }

		[StringIsUnicode(false)]
		public string TimeZone { get; set; }

		public long? UTC { get; set; }

		[StringIsUnicode(false)]
		public string DST { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? Latitude { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? Longitude { get; set; }
	}
}
