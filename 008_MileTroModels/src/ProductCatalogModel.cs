/*
 * Product catalog data shapes: a catalog item with price and stock fields and four child lists,
 * one attribute entry, and a search request body. Each child list is stored as a concrete list and
 * exposed to the interfaces through explicit interface properties. The getters copy the concrete
 * list into a new interface-typed list, and the setters cast each incoming element back to the
 * concrete type. Null maps to null in both directions. The search request's public properties
 * carry ServiceStack ApiMember metadata, which marks every one of them as an optional body
 * parameter.
 */
namespace MileTro.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interfaces.Models;
    using ServiceStack;

    //Class
    public class ProductCatalogItem : IProductCatalogItem
    {
        //Properties
        public int id { get; set; }
        public string name { get; set; }
        public string customKey { get; set; } 
        public string seoUrl { get; set; }
        public string shortDescription { get; set; }
        public string metaKeyWords { get; set; }
        public string metaDescription { get; set; }
        public string pageTitle { get; set; }
        public string description { get; set; }
        public int? SortOrder { get; set; }
        public bool inWishList { get; set; }
        public decimal? stockQuantity { get; set; }
        public bool allowBackOrder { get; set; }
        public bool isUnlimitedStock { get; set; }
        public decimal unitPrice { get; set; }
        public decimal? salePrice { get; set; }
        public decimal? discountedPrice { get; set; }
        public decimal? VariationsSum { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal? KitBaseQuantityPriceMultiplier { get; set; }
        public bool? hasAssociatedProducts { get; set; }

        //Children
        List<IProductPricePointModel> IProductCatalogItem.ProductPricePoints 
        {
            // ToList builds a new list on each read, so adding to or removing from the returned
            // list leaves this item's list unchanged. The element objects themselves are shared,
            // not copied.
            get { return this.ProductPricePoints != null ? this.ProductPricePoints.ToList<IProductPricePointModel>() : null; }
            // ToList forces the lazy Cast at once, so an element that is not a
            // ProductPricePointModel throws InvalidCastException during the assignment. Assigning
            // null clears the list instead of creating an empty one.
            set { this.ProductPricePoints = value != null ? value.Cast<ProductPricePointModel>().ToList() : null; }
        }
        /// <summary>
        /// This is the real storage. Code typed against the interface reaches it only through the
        /// converting property above.
        /// </summary>
        public List<ProductPricePointModel> ProductPricePoints { get; set; }

        /// <summary>
        /// Works like the price points wrapper: a fresh list is built on each read, and every
        /// element must be a FileModel when assigned.
        /// </summary>
        List<IFileModel> IProductCatalogItem.images
        {
            get { return this.images != null ? this.images.ToList<IFileModel>() : null; }
            set { this.images = value != null ? value.Cast<FileModel>().ToList() : null; }
        }
        public List<FileModel> images { get; set; }

        /// <summary>
        /// Every element assigned through the interface must be a DiscountModel, or the assignment
        /// throws.
        /// </summary>
        List<IDiscountModel> IProductCatalogItem.availableDiscounts
        {
            get { return this.availableDiscounts != null ? this.availableDiscounts.ToList<IDiscountModel>() : null; }
            set { this.availableDiscounts = value != null ? value.Cast<DiscountModel>().ToList() : null; }
        }
        public List<DiscountModel> availableDiscounts { get; set; }

        /// <summary>
        /// Every element assigned through the interface must be a ProductCatalogItemAttribute, or
        /// the assignment throws.
        /// </summary>
        List<IProductCatalogItemAttribute> IProductCatalogItem.attributes
        {
            get { return this.attributes != null ? this.attributes.ToList<IProductCatalogItemAttribute>() : null; }
            set { this.attributes = value != null ? value.Cast<ProductCatalogItemAttribute>().ToList() : null; }
        }
        public List<ProductCatalogItemAttribute> attributes { get; set; }
    }

    //Class
    public class ProductCatalogItemAttribute : IProductCatalogItemAttribute
    {
        /// <summary>
        /// The attribute and its chosen value each carry both a numeric ID and a text form.
        /// </summary>
        public int attributeID { get; set; }
        public string name { get; set; }
        public string typeName { get; set; }
        public string value { get; set; }
        public int valueID { get; set; }
    }

    //Class
    public class SearchProductCatalogInner : ISearchProductCatalog
    {
        //Properties
        [ApiMember(Name="searchTerm",DataType="string", ParameterType = "body", IsRequired = false, Description = "The search term")]
        public string searchTerm { get; set; }

        [ApiMember(Name="seoURL",DataType="string", ParameterType = "body", IsRequired = false, Description = "The SEO URL of the Category")]
        public string seoURL { get; set; }

        [ApiMember(Name="categories",DataType="List<List<int>>", ParameterType = "body", IsRequired = false, Description = "Category IDs")]
        public List<List<int>> categories { get; set; }

        /// <summary>
        /// The ApiMember metadata sits on the concrete property below, not on this interface view.
        /// Every assigned element must be a PriceRange.
        /// </summary>
        List<IPriceRange> ISearchProductCatalog.priceRanges 
        {
            get { return this.priceRanges != null ? this.priceRanges.ToList<IPriceRange>() : null; }
            set { this.priceRanges = value != null ? value.Cast<PriceRange>().ToList() : null; }
        }
        [ApiMember(Name = "priceRanges", DataType = "List<PriceRange>", ParameterType = "body", IsRequired = false, Description = "Price Ranges")]
        public List<PriceRange> priceRanges { get; set; }

        /// <summary>
        /// Both paging values are nullable, so a request can leave paging unspecified.
        /// </summary>
        [ApiMember(Name="startRowIndex",DataType="int?", ParameterType = "body", IsRequired = false, Description = "Starting Row Index (for server-side paging)")]
        public int? startRowIndex { get; set; }

        [ApiMember(Name="pageSize",DataType="int?", ParameterType = "body", IsRequired = false, Description = "Page Size (for server-side paging)")]
        public int? pageSize { get; set; }

        [ApiMember(Name="ascending",DataType="bool?", ParameterType = "body", IsRequired = false, Description = "The return results sort ascending (true) or descending (false) or not sorted (null)")]
        public bool? ascending { get; set; }

        [ApiMember(Name="order",DataType="string", ParameterType = "body", IsRequired = false, Description = "What to order the results by in the sort (if sort is set)")]
        public string order { get; set; }

        /// <summary>
        /// The dictionary is created without a comparer, so its keys use default case-sensitive
        /// ordinal string matching.
        /// </summary>
        [ApiMember(Name="attributes",DataType="Dictionary<string, List<string>>", ParameterType = "body", IsRequired = false, Description = "Filter by a dictionary of attribute values")]
        public Dictionary<string, List<string>> attributes { get; set; }
    }
}
