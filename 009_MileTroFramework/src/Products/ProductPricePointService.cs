using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

namespace MileTro.Framework.Products
{
  public class ProductPricePointService : MileTroServiceBase
  {
    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductPricePointModel> Any(GetProductPricePoints request)
    {
      int totalResults, totalPages;
      var results = Workflows.ProductPricePoints.Search(request, false, out totalResults, out totalPages);
      return results?.Cast<ProductPricePointModel>().ToList();
    }

    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductPricePointModel> Any(GetProductPricePointsAsListing request)
    {
      int totalResults, totalPages;
      var results = Workflows.ProductPricePoints.Search(request, true, out totalResults, out totalPages);
      return results?.Cast<ProductPricePointModel>().ToList();
    }

    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductPricePointModel Any(GetProductPricePoint request)
    {
      return (ProductPricePointModel)Workflows.ProductPricePoints.Get(request.ID);
    }

    /// <summary>
    /// Gets a specific product price point by the key values.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductPricePointModel Any(GetProductPricePointByKey request)
    {
      return (ProductPricePointModel)Workflows.ProductPricePoints.Get(request);
    }

    /// <summary>
    /// Determines if productPricePoint exists by the key values.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public int? Any(CheckProductPricePointExistsByKey request)
    {
      return Workflows.ProductPricePoints.CheckExistsByKey(request);
    }

    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductPricePointModel Any(CreateProductPricePoint request)
    {
      return (ProductPricePointModel)Workflows.ProductPricePoints.Create(request);
    }

    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public ProductPricePointModel Any(UpdateProductPricePoint request)
    {
      return (ProductPricePointModel)Workflows.ProductPricePoints.Update(request);
    }

    /// <summary>
    /// Any the specified request.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(DeactivateProductPricePoint request)
    {
      return Workflows.ProductPricePoints.Deactivate(request.ID);
    }
  }
}
