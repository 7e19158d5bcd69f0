/*
 * A review a user submits, with its type, its rating and the user who approved it.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ReviewModel : NameableBaseModel, IReviewModel
	{
		public int? TypeID { get; set; }
		public int? SubmittedByUserID { get; set; }
		public int? ApprovedByUserID { get; set; }
		public int? Rating { get; set; }
	}
}
