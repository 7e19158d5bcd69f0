/*
 * Request body for product searches in ServiceStack services, adding type, category, price,
 * vendor, paging and visibility filters to the criteria inherited from NameableBaseSearchModel.
 * Every property is optional and is either nullable or a reference type, so a field missing from
 * the body stays null instead of taking a zero or false default. Single type values sit beside
 * Excluded counterparts and array forms of those. The ApiMember attributes only describe each
 * field for ServiceStack's API metadata; they do not change how values are bound.
 */
namespace MileTro.Models
{
    using System;
    using global::MileTro.Interfaces.Models;
    using ServiceStack;

    /// <summary>
    /// Implements IProductSearchModel with plain auto-properties, so it only holds values and
    /// applies no filtering or validation itself.
    /// </summary>
    public class ProductSearchModel : NameableBaseSearchModel, IProductSearchModel
    {
        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
        public int? TypeID { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
        public int? ExcludedTypeID { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
        public int?[] ExcludedTypeIDs { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
        public string TypeKey { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
        public string ExcludedTypeKey { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
        public string[] ExcludedTypeKeys { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
        public string TypeName { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
        public string ExcludedTypeName { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
        public string[] ExcludedTypeNames { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
        public string TypeDisplayName { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
        public string ExcludedTypeDisplayName { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
        public string[] ExcludedTypeDisplayNames { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [ApiMember(Name = "TypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false)]
        public string[] TypeNames { get; set; }

        /// <summary>
        /// Nullable, so an absent price reads as null, while a body value of 0 stays 0 and is kept
        /// apart from null.
        /// </summary>
        [ApiMember(Name = "ProductPrice", DataType = "decimal", ParameterType = "body", IsRequired = false)]
        public decimal? ProductPrice { get; set; }

        /// <summary>
        /// A category can be given as an SEO URL, a name or an ID; the class does not check that
        /// they agree when several are sent.
        /// </summary>
        [ApiMember(Name = "CategorySEOURL", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string CategorySEOURL { get; set; }

        [ApiMember(Name = "CategoryName", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string CategoryName { get; set; }

        /// <summary>
        /// Null means no category ID was sent, whereas ParentCategories below carries several IDs
        /// as a plain int array.
        /// </summary>
        [ApiMember(Name = "CategoryID", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? CategoryID { get; set; }

        /// <summary>
        /// An empty array and a null array stay distinct values here; the class does not turn one
        /// into the other.
        /// </summary>
        [ApiMember(Name = "ParentCategories", DataType = "int[]", ParameterType = "body", IsRequired = false)]
        public int[] ParentCategories { get; set; }

        /// <summary>
        /// The attribute ID, its value and CategoryAttributeName further down are independent
        /// properties; nothing here requires them to be sent together.
        /// </summary>
        [ApiMember(Name = "CategoryAttributeID", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? CategoryAttributeID { get; set; }

        [ApiMember(Name = "CategoryAttributeValue", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string CategoryAttributeValue { get; set; }

        /// <summary>return only products with the designated visibility</summary>
        [ApiMember(Name = "IsVisible", DataType = "bool?", ParameterType = "body", IsRequired = false)]
        public bool? IsVisible { get; set; }

        /// <summary>starting index of objects to return from grid | paging offset (use with limit)</summary>
        [ApiMember(Name = "StartIndex", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? StartIndex { get; set; }

        /// <summary>totals to return from grid | page size (use with offset)</summary>
        [ApiMember(Name = "PageSize", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? PageSize { get; set; }

        /// <summary>
        /// Free-text term, stored exactly as received with no trimming or case change in this
        /// class.
        /// </summary>
        [ApiMember(Name = "SearchTerm", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string SearchTerm { get; set; }

        /// <summary>
        /// Price and Weight are nullable decimals, so a body without them leaves null rather than
        /// 0.
        /// </summary>
        [ApiMember(Name = "Price", DataType = "decimal?", ParameterType = "body", IsRequired = false)]
        public decimal? Price { get; set; }

        [ApiMember(Name = "Weight", DataType = "decimal?", ParameterType = "body", IsRequired = false)]
        public decimal? Weight { get; set; }

        /// <summary>
        /// Separate from CategorySEOURL above; each value lands only in its own property.
        /// </summary>
        [ApiMember(Name = "SEOURL", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string SEOURL { get; set; }

        /// <summary>
        /// CategoryTypeName and CategoryAttributeName are plain strings, null unless the body sends
        /// them.
        /// </summary>
        [ApiMember(Name = "CategoryTypeName", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string CategoryTypeName { get; set; }

        [ApiMember(Name = "CategoryAttributeName", DataType = "string", ParameterType = "body", IsRequired = false)]
        public string CategoryAttributeName { get; set; }

        /// <summary>
        /// Held as an int array, null when the body omits it and empty when an empty array is sent.
        /// </summary>
        [ApiMember(Name = "ComparisonIDs", DataType = "List<int>", ParameterType = "body", IsRequired = false)]
        public int[] ComparisonIDs { get; set; }

        /// <summary>
        /// Optional vendor filter; null when the body leaves it out.
        /// </summary>
        [ApiMember(Name = "VendorID", DataType = "int?", ParameterType = "body", IsRequired = false)]
        public int? VendorID { get; set; }

        /// <summary>
        /// A plain settable property like the rest: the class neither clears nor checks it, so
        /// whatever the body carries stays until other code sets it.
        /// </summary>
        [ApiMember(Name = "AccountPricePointKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "Do not fill this in externally, it will be handled server-side.")]
        public string AccountPricePointKey { get; set; }

        /// <summary>
        /// Nullable bool with three states: true, false, or null when the body leaves it out.
        /// </summary>
        [ApiMember(Name = "IncludeRegions", DataType = "bool?", ParameterType = "body", IsRequired = false)]
        public bool? IncludeRegions { get; set; }

    }
}
