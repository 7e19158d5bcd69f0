/*
 * Holds a user review of a required type, with a comment, an optional rating and approval details.
 * The submitting user is required, while the approving user and approval date are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Reviews.Review")]
	public class Review : IReview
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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual ReviewType Type { get; set; }

		[StringIsUnicode(false)]
		public string Comment { get; set; }

		/// <summary>
		/// Rating is int? with no range attribute, so a missing rating is null and this class
		/// accepts any integer.
		/// </summary>
		public int? Rating { get; set; }

		/// <summary>
		/// Approved, ApprovedDate and ApprovedByUserID are set separately, and nothing here keeps
		/// the date and the approver in step with the flag.
		/// </summary>
		public bool Approved { get; set; }

		public DateTime? ApprovedDate { get; set; }

		[ForeignKey("SubmittedByUser")]
		public int SubmittedByUserID { get; set; }
		public virtual User SubmittedByUser { get; set; }

		[ForeignKey("ApprovedByUser")]
		public int? ApprovedByUserID { get; set; }
		public virtual User ApprovedByUser { get; set; }
	}
}
