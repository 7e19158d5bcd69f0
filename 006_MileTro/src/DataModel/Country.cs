/*
 * Maps a country row in the Geography schema with an identity key, audit dates, an active flag, a
 * name and a required short code, and links it to its regions and tax-country rows through
 * navigation collections.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Geography.Country")]
	public class Country
		: ICountry
	{
		/// <summary>
		/// Both collections start as empty sets, so code can add regions or tax rows to a newly
		/// built country without first checking for null.
		/// </summary>
		public Country()
		{
			Regions = new HashSet<Region>();
			TaxCountries = new HashSet<TaxCountry>();
		}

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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		[Required]
		[StringLength(50)]
		[StringIsUnicode(false)]
		public string Code { get; set; }

		public virtual ICollection<Region> Regions { get; set; }

		public virtual ICollection<TaxCountry> TaxCountries { get; set; }
	}
}
