/*
 * Links two regions as a pair, a key region and a related region, each held as a foreign key next
 * to its navigation property, with a short note and the same audit and active columns as the other
 * entities.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Geography.InterRegion")]
	public class InterRegion
		: IInterRegion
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

		[StringLength(100)]
		public string Notes { get; set; }

		/// <summary>
		/// Both foreign keys are non-nullable ints, so every link must name two regions and neither
		/// side can be left empty.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("KeyRegion")]
		public int KeyRegionID { get; set; }
		public virtual Region KeyRegion { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("RelationRegion")]
		public int RelationRegionID { get; set; }
		public virtual Region RelationRegion { get; set; }
	}
}
