/*
 * Links one category to one review, keeping each side both as an integer ID and as an optional
 * loaded model. The interface setters cast values back to CategoryModel and ReviewModel.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class CategoryReviewModel
        : BaseModel
        , ICategoryReviewModel
    {
        public int ReviewedCategoryID { get; set; }
        public CategoryModel ReviewedCategory { get; set; }
        ICategoryModel ICategoryReviewModel.ReviewedCategory { get { return ReviewedCategory; } set { ReviewedCategory = (CategoryModel)value; } }

        public int ReviewID { get; set; }
        public ReviewModel Review { get; set; }
        IReviewModel ICategoryReviewModel.Review { get { return Review; } set { Review = (ReviewModel)value; } }
    }
}
