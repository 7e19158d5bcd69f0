using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	/// <summary>
	/// Account Review
	/// </summary>
	[Table("Reviews.AccountReview")]
	public class AccountReview : IAccountReview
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

		#region IAccountReview

		/// <summary>
		/// Account ID. Foreign Key Id for the reviewed Account
		/// </summary>
		[InverseProperty("ID"), ForeignKey("ReviewedAccount")]
		public int ReviewedAccountID { get; set; }

		/// <summary>
		/// Reviewed Account.
		/// The Account being reviewed.
		/// </summary>
		public virtual Account ReviewedAccount { get; set; }

		/// <summary>
		/// Review ID. Foreign Key Id for the Review
		/// </summary>
		[InverseProperty("ID"), ForeignKey("Review")]
		public int ReviewID { get; set; }

		/// <summary>
		/// Review
		/// </summary>
		public virtual Review Review { get; set; }

		#endregion IAccountReview
	}
}
