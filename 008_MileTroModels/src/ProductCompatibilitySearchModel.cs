/*
 * A compatibility search keyed by a single product, and the flat result row it produces: ID, code
 * and description.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class ProductCompatibilitySearchModel : BaseSearchModel, IProductCompatibilitySearchModel
    {
        /// <summary>
        /// Not nullable, so it defaults to 0 when a request leaves it unset.
        /// </summary>
        public int ProductID { get; set; }
    }

    public class ProductCompatibilitySearchResultModel : BaseModel, IProductCompatibilitySearchResultModel
    {
        public int ProductID { get; set; }

        public string ProductCode { get; set; }

        public string ProductDescription { get; set; }
    }
}
