/*
 * Adds no members; criteria come from NameableBaseSearchModel, typed as IReviewSearchModel.
 */
namespace MileTro.Models
{
	public class ReviewSearchModel : NameableBaseSearchModel, Interfaces.Models.IReviewSearchModel
	{
		#region Constructors

		public ReviewSearchModel()
		{
		}

		#endregion Constructors
	}
}
