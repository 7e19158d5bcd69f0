/*
 * Describes a region inside one required country, holding its districts, tax regions and two sets
 * of InterRegion rows. Districts point back here through their required RegionID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Geography.Region")]
	public class Region : IRegion
	{
		/// <summary>
		/// All four collections start empty, so a new region can receive districts and links before
		/// it is saved.
		/// </summary>
		public Region()
		{
			Districts = new HashSet<District>();
			TaxRegions = new HashSet<TaxRegion>();
			InterRegionKeys = new HashSet<InterRegion>();
			InterRegionRelations = new HashSet<InterRegion>();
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

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Code { get; set; }

		[ForeignKey("Country")]
		public int CountryID { get; set; }
		public virtual Country Country { get; set; }

		public virtual ICollection<District> Districts { get; set; }

		public virtual ICollection<TaxRegion> TaxRegions { get; set; }

		/// <summary>
		/// InterRegionKeys and InterRegionRelations both hold InterRegion rows but stand for two
		/// different relationships, so a row added to one set does not appear in the other.
		/// </summary>
		public virtual ICollection<InterRegion> InterRegionKeys { get; set; }

		public virtual ICollection<InterRegion> InterRegionRelations { get; set; }
	}
}
