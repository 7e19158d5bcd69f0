using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Category Review
	/// </summary>
	[Table("Reviews.CategoryReview")]
	public class CategoryReview : ICategoryReview
	{

		#region Generated Properties

		/// <summary>
		/// ID
		/// </summary>
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <summary>
		/// Custom Key
		/// </summary>
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// Created Date
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Updated Date
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		/// <summary>
		/// Active
		/// </summary>
		[Index]
		public bool Active { get; set; }


		#endregion Generated Properties

		#region ICategoryReview

		/// <summary>
		/// Category ID. Foreign Key Id for the reviewed Category
		/// </summary>
		[InverseProperty("ID"), ForeignKey("ReviewedCategory")]
		public int ReviewedCategoryID { get; set; }

		/// <summary>
		/// Reviewed Category.
		/// The Category being reviewed.
		/// </summary>
		public virtual Category ReviewedCategory { get; set; }

		/// <summary>
		/// Review ID. Foreign Key Id for the Review
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Review")]
		public int ReviewID { get; set; }

		/// <summary>
		/// Review
		/// </summary>
		public virtual Review Review { get; set; }

		#endregion ICategoryReview
	}
}
