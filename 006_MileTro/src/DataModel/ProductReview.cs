using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Product Review
	/// </summary>
	[Table("Reviews.ProductReview")]
	public class ProductReview : IProductReview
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

		#region IProductReview

		/// <summary>
		/// Product ID. Foreign Key Id for the reviewed Product
		/// </summary>
		[InverseProperty("ID"), ForeignKey("ReviewedProduct")]
		public int ReviewedProductID { get; set; }

		/// <summary>
		/// Reviewed Product.
		/// The Product being reviewed.
		/// </summary>
		public virtual Product ReviewedProduct { get; set; }

		/// <summary>
		/// Review ID. Foreign Key Id for the Review
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Review")]
		public int ReviewID { get; set; }

		/// <summary>
		/// Review
		/// </summary>
		public virtual Review Review { get; set; }

		#endregion IProductReview
	}
}
