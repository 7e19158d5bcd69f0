/*
 * Maps one district of the Geography schema for Entity Framework. Each district belongs to exactly
 * one region through RegionID and can be linked to many tax districts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Geography.District")]
	public class District : IDistrict
	{
		/// <summary>
		/// Starts TaxDistricts empty, so tax districts can be added to a new district before it is
		/// saved, with no null check.
		/// </summary>
		public District()
		{
			TaxDistricts = new HashSet<TaxDistrict>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// CreatedDate is a non-nullable DateTime whose default, DateTime.MinValue, is below
		/// smalldatetime's lower bound, so it has to be set before the row is saved.
		/// </summary>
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

		[ForeignKey("Region")]
		public int RegionID { get; set; }
		public virtual Region Region { get; set; }

		public virtual ICollection<TaxDistrict> TaxDistricts { get; set; }
	}
}
