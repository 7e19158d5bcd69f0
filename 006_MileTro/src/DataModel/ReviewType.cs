using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Review Type
	/// </summary>
	[Table("Reviews.ReviewType")]
	public class ReviewType : IReviewType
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

		/// <summary>
		/// Name
		/// </summary>
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }
		/// <summary>
		/// Description
		/// </summary>
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// Display Name
		/// </summary>
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }

		/// <summary>
		/// SortOrder
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }

		#endregion Generated Properties

	}
}
