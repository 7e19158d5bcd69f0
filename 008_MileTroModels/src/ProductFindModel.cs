/*
 * Find criteria given as free-text fields such as number, use, manufacturer, model and function,
 * and the result row those searches return. The result row combines pricing, stock, location and
 * bin data with a flag telling kits apart from single products.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;

    public class ProductFindModel : BaseSearchModel, IProductFindModel
    {
        public string ProductNumber { get; set; }

        public string ProductUse { get; set; }

        public string Manufacturer { get; set; }

        public string ProductModel { get; set; }

        public string Function { get; set; }
    }

    public class ProductFindResultModel : BaseModel, IProductFindResultModel
    {
        public int ProductID { get; set; }

        public string ProductImage { get; set; }

        public string ProductCode { get; set; }

        public string ProductInformation { get; set; }

        public string PurchaseOrderID { get; set; }

        /// <summary>
        /// Non-nullable, so a row built without a price reports 0.
        /// </summary>
        public decimal ProductPrice { get; set; }

        public string ProductInventoryLocation { get; set; }

        public string ProductBin { get; set; }

        public int NumberInStock { get; set; }

        public string StockStatus { get; set; }

        /// <summary>
        /// Defaults to false when the source sets no value.
        /// </summary>
        public bool IsKit { get; set; }
    }
}
