/*
 * Shapes product data for a quick order form: a list of column headers plus categories, each
 * holding simplified products. Those products may nest child products and carry price points. Each
 * list is exposed through its interface as a newly built list of interface types. Interface
 * setters copy the given list and cast each item back to the concrete model.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class QuickOrderFormProductsModel : IQuickOrderFormProductsModel
    {
        public List<string> Headers { get; set; }
        public List<ProductByCategoryModel> ProductsByCategory { get; set; }
        /// <summary>
        /// The getter returns a fresh copy through ToList, so changes to it never reach
        /// ProductsByCategory. The setter throws InvalidCastException if any item is not a
        /// ProductByCategoryModel. Null maps to null both ways.
        /// </summary>
        List<IProductByCategoryModel> IQuickOrderFormProductsModel.ProductsByCategory { get { var g = ProductsByCategory; return g == null ? null : g.ToList<IProductByCategoryModel>(); } set { ProductsByCategory = value == null ? null : value.Cast<ProductByCategoryModel>().ToList(); } }

    }

	public class ProductByCategoryModel : IProductByCategoryModel
    {
        public int? CategoryID { get; set; }
        public string CategoryName { get; set; }
        public int? SortOrder { get; set; }
        public List<ProductSimplifiedModel> Products { get; set; }
        /// <summary>
        /// Uses the same copy-and-cast pattern as the form's list, applied to this category's
        /// products.
        /// </summary>
        List<IProductSimplifiedModel> IProductByCategoryModel.Products { get { var g = Products; return g == null ? null : g.ToList<IProductSimplifiedModel>(); } set { Products = value == null ? null : value.Cast<ProductSimplifiedModel>().ToList(); } }

    }

	public class ProductSimplifiedModel : IProductSimplifiedModel
    {
        public int? ID { get; set; }
        public int? ParentID { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public decimal? PriceBase { get; set; }
        public decimal? PriceMsrp { get; set; }
        public decimal? PriceReduction { get; set; }
        public decimal? PriceSale { get; set; }
		public string CustomKey { get; set; }
        public string SeoUrl { get; set; }
        /// <summary>
        /// Children reuses this type, so products can nest to any depth, and each level has its own
        /// copying interface view.
        /// </summary>
        public List<ProductSimplifiedModel> Children { get; set; }
        List<IProductSimplifiedModel> IProductSimplifiedModel.Children { get { var g = Children; return g == null ? null : g.ToList<IProductSimplifiedModel>(); } set { Children = value == null ? null : value.Cast<ProductSimplifiedModel>().ToList(); } }

		public List<ProductPricePointModel> ProductPricePoints { get; set; }
		/// <summary>
		/// Copy-and-cast pattern again: each price point must be a ProductPricePointModel, or the
		/// setter throws.
		/// </summary>
		List<IProductPricePointModel> IProductSimplifiedModel.ProductPricePoints { get { var g = ProductPricePoints; return g == null ? null : g.ToList<IProductPricePointModel>(); } set { ProductPricePoints = value == null ? null : value.Cast<ProductPricePointModel>().ToList(); } }
		
		#region Model Calculated

		/// <summary>
		/// Fields from here on are grouped as model calculated. This class only stores them and
		/// computes none of them.
		/// </summary>
		public decimal? VariationsSum { get; set; }

		public decimal? StockQuantity { get; set; }
		public bool? AllowBackOrder { get; set; }
		public bool? IsDiscontinued { get; set; }
		public string UnitOfMeasure { get; set; }
		public decimal? MinimumPurchaseQuantity { get; set; }
		/// <summary>
		/// Each purchase limit has a separate IfPastPurchased variant stored beside it. All limits
		/// are nullable decimals, so fractional quantities fit and any limit may be absent.
		/// </summary>
		public decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }
		public decimal? MaximumPurchaseQuantity { get; set; }
		public decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }
		public string KitParentKeyForQuantity { get; set; }
		public decimal? KitQuantityOfParent { get; set; }
		public string KitCapacity { get; set; }
		public decimal? KitBaseQuantityPriceMultiplier { get; set; }

		#endregion
	}
}
