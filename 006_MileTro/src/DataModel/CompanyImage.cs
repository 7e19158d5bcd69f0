/*
 * Joins a Company to a Library image entry in Companies.CompanyImage, with an Active flag and a
 * nullable sort order.
 */
namespace MileTro.DataModel
{
	#region using
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	#endregion

	[Table("Companies.CompanyImage")]
	public class CompanyImage : ICompanyImage
	{
		#region Generated Code
		#region Primitive Properties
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
		#endregion

		#region Synthetic Properties
		/// <summary>
		/// Nullable, so images without an order are allowed; how null values sort is left to the
		/// query.
		/// </summary>
		public int? SortOrder { get; set; }
		#endregion

		#region Navigation Properties
		[InverseProperty("ID")]
		[ForeignKey("Company")]
		public int CompanyID { get; set; }

		public virtual Company Company { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Library")]
		public int LibraryID { get; set; }

		public virtual Library Library { get; set; }
		#endregion
		#endregion
	}
}
