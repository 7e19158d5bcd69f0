/*
 * Carries the inputs of one catalog search: primary category SEO URL, subcategory IDs,
 * string-keyed lists of attribute values, price ranges, keywords, sort settings and paging. No
 * constructor runs, so every list and dictionary starts as null.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using System.Collections.Generic;

    public class ProductCatalogSearchRequest : IProductCatalogSearchRequest
    {
        public string PrimaryCategorySeoUrl { get; set; }
        public List<int> SubCategoriesAny { get; set; }
        public Dictionary<string, List<string>> FilterByAttributeValues { get; set; }
        public List<PriceRange> SelectedPriceRanges { get; set; }
        public string SearchKeywords { get; set; }
        public SortOrder SortOrder { get; set; }
        public SortDirection SortDirection { get; set; }
        public Paging Paging { get; set; }
    }
}
