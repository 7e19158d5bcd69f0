/*
 * Maps a row of the Tax schema's TaxRegion table: a named Rate for one Region, linked by the
 * required RegionID. It also has the ID, CustomKey, date, Active and Description columns shared by
 * the other tax tables.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Tax.TaxRegion")]
	public class TaxRegion : ITaxRegion
	{

		#region Native Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public String CustomKey { get; set; }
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
		public String Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public String Description { get; set; }
		[Column(TypeName = "numeric")]
		[DecimalPrecision(7, 6)]
		public decimal Rate { get; set; }
		#endregion

		#region Foreign Key Relationships

		/// <summary>
		/// ForeignKey names the Region navigation below, so RegionID and Region form a single
		/// relationship, and setting either one links the row.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Region")]
		public int RegionID { get; set; }
		[ForceMapLite]
		public virtual Region Region { get; set; }
		#endregion

	}

	#endregion
}
