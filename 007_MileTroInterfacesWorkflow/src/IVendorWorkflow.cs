using System.Collections.Generic;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  public interface IVendorWorkflow : IWorkflowForContactableBases<IVendorModel, IVendorSearchModel, IVendor, Vendor>
  {
    /// <summary>
    /// Gets the vendor products for the specified vendor.
    /// </summary>
    /// <param name="search">The search.</param>
    /// <param name="asListing">if set to <c>true</c> [as listing].</param>
    List<IVendorProductModel> GetProductsByVendor(IVendorProductSearchModel search, bool asListing, out int totalPages, out int totalCount);

    /// <summary>
    /// Gets the vendor products for the specified product.
    /// </summary>
    /// <param name="productID">The product identifier.</param>
    List<IVendorProductModel> GetVendorsByProduct(int productID);
  }
}
