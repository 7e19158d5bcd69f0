/*
 * A flat product detail record: ID, code, price, text descriptions, image references and stock.
 * Stock is held twice, as a numeric count and as a separate status string.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class ProductDetailModel : BaseModel, IProductDetailModel
    {
        public int ProductID { get; set; }

        public string ProductShortDescription { get; set; }

        public decimal ProductPrice { get; set; }

        public int NumberInStock { get; set; }

        public string StockStatus { get; set; }

        public string ProductCode { get; set; }

        public string ProductThumbnail { get; set; }

        public string ProductImage { get; set; }

        public string ProductDescription { get; set; }

        public string ProductTechnicalSpecs { get; set; }
    }
}
