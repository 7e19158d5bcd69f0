/*
 * Links one product to one category by ID and carries the category's name and type ID alongside.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class ProductCategoryAssociationModel : BaseModel, IProductCategoryAssociationModel
    {
        public int ProductId { get; set; }

        public int ProductInCategoryId { get; set; }

        public int ProductCatgoryId { get; set; }

        public string ProductCategoryName { get; set; }

        public int ProductCategoryTypeId { get; set; }
    }
}
