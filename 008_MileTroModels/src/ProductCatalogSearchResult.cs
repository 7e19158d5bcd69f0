/*
 * One page of catalog search results: paging totals come from PagedSearchResult, and products
 * holds the items, which the interface view copies into a new list on every get.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using System.Collections.Generic;
    using System.Linq;

    public class ProductCatalogSearchResult : PagedSearchResult, IProductCatalogSearchResult
    {
        public List<ProductCatalogItem> products { get; set; }
        List<IProductCatalogItem> IProductCatalogSearchResult.products { get { return products == null ? null : products.Cast<IProductCatalogItem>().ToList(); } set { this.products = value == null ? null : value.Cast<ProductCatalogItem>().ToList(); } }
    }
}
