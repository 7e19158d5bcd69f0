/*
 * Adds no members; search criteria come from BaseSearchModel, typed as IUserReviewSearchModel.
 */
namespace MileTro.Models
{
	public class UserReviewSearchModel : BaseSearchModel, Interfaces.Models.IUserReviewSearchModel
	{
		#region Constructors

		public UserReviewSearchModel()
		{
		}

		#endregion Constructors
	}
}
