/*
 * Search criteria for product-category links. The product and category IDs are nullable, and
 * attribute name/value pairs can be given in plain or JSON form.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class ProductCategorySearchModel : BaseSearchModel, IProductCategorySearchModel
    {
        public int? ProductID { get; set; }

        public int? CategoryID { get; set; }

        public string JsonAttributeName { get; set; }

        public string JsonAttributeValue { get; set; }

        public string AttributeName { get; set; }

        public string AttributeValue { get; set; }
    }
}
