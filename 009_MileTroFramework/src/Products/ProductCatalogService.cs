using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace MileTro.Framework.Products
{
  [Route("/ProductCatalog/Search", "POST", Summary = "Search the product catalog.  Returns a range of data")]
  public class SearchProductCatalog : SearchProductCatalogInner, IReturn<ProductCatalogSearchResult> { }

  [Route("/ProductCatalog/Metadata", "POST", Summary = "Get the product catalog metadata.")]
  public class GetMetadata : IReturn<ProductCatalogMetadata>
  {
    /// <summary>
    /// Metadata controls
    /// </summary>
    [ApiMember(Name = "controls", DataType = "Dictionary<string, Dictionary<int, SearchProductCatalog>>", ParameterType = "body", IsRequired = false, Description = "Metadata controls")]
    public Dictionary<string, SearchCatalogInnerIDDictionary> controls { get; set; }
  };
    
  [Route("/ProductCatalog/AttributeValues", "POST", Summary = "Get the filters available for a specific search.")]
  public class GetAttributeValues : SearchProductCatalogInner, IReturn<List<string>>
  {
    /// <summary>
    /// The name of the Product
    /// </summary>
    [ApiMember(Name = "name", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The name of the Product")]
    public string name { get; set; }
  };

  [Route("/ProductCatalog/Product", "POST", Summary = "Looks up a specific product by its SEO URL fragment.")]
  public class GetProductBySeoUrl : IReturn<ProductCatalogItem>
  {
    /// <summary>
    /// The SEO URL of the Product
    /// </summary>
    [ApiMember(Name = "seoURL", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The SEO URL of the Product")]
    public string seoUrl { get; set; }
  };

  [Route("/ProductCatalog/PriceRange", "POST", Summary = "Gets min and max price for a particular search.")]
  public class GetPriceRange : SearchProductCatalogInner, IReturn<PriceRange> { }
    
  public class ProductCatalogService : MileTroServiceBase
  {
    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductCatalogSearchResult Any(SearchProductCatalog request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      var result = (ProductCatalogSearchResult)Workflows.Products.SearchProductCatalog(request, CurrentAccountPricePointKey, CurrentUser?.ID);
      return result;
    }

    /// <summary>
    /// Get the product catalog metadata.  Returns a range of data.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductCatalogMetadata Any(GetMetadata request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      var result = (ProductCatalogMetadata)Workflows.Products.GetMetadata(request.controls);
      return result;
    }

    /// <summary>
    /// Get the filters available for a specific search.  Returns a range of data.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<string> Any(GetAttributeValues request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      var result = Workflows.Products.GetAttributeValues(request, request.name);
      return result;
    }

    /// <summary>
    /// Looks up a specific product by its SEO URL fragment.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public IProductCatalogItem Any(GetProductBySeoUrl request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      IProductCatalogItem result = Workflows.Products.GetProductCatalogItemBySEOURL(request.seoUrl, CurrentAccountPricePointKey);
      return result;
    }

    /// <summary>
    /// Gets min and max price for a particular search.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public PriceRange Any(GetPriceRange request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      var result = (PriceRange)Workflows.Products.GetPriceRange(request);
      return result;
    }
  }
}
