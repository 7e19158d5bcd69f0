/*
 * Adds no members; search criteria come from BaseSearchModel, typed as IProductReviewSearchModel.
 */
namespace MileTro.Models
{
	public class ProductReviewSearchModel : BaseSearchModel, Interfaces.Models.IProductReviewSearchModel
	{
		#region Constructors

		public ProductReviewSearchModel()
		{
		}

		#endregion Constructors
	}
}
