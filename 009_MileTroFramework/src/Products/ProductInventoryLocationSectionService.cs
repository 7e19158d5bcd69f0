/*
 * Answers the inventory location section requests by passing each one to
 * Workflows.ProductInventoryLocationSections and casting the result to the section model. Both
 * searches return a flat list rather than a paged wrapper, and they differ only in the listing
 * flag passed to the workflow.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;

namespace MileTro.Framework.Products
{
	public class ProductInventoryLocationSectionService : MileTroServiceBase
	{
		public List<Models.ProductInventoryLocationSectionModel> Any(GetProductInventoryLocationSections request)
		{
			int t;
			int c;
			// Search requires the out values for total pages and count, but they are not used, so
			// paging stats never reach the caller.
			return Workflows.ProductInventoryLocationSections.Search(request, false, out t, out c).Cast<Models.ProductInventoryLocationSectionModel>().ToList();
		}

		public List<Models.ProductInventoryLocationSectionModel> Any(GetProductInventoryLocationSectionsAsListing request)
		{
			int t;
			int c;
			return Workflows.ProductInventoryLocationSections.Search(request, true, out t, out c).Cast<Models.ProductInventoryLocationSectionModel>().ToList();
		}

		public Models.ProductInventoryLocationSectionModel Any(GetProductInventoryLocationSection request)
		{
			// A result of another type makes the cast throw, while null is returned as null.
			return (Models.ProductInventoryLocationSectionModel)Workflows.ProductInventoryLocationSections.Get(request.ID);
		}

		public Models.ProductInventoryLocationSectionModel Any(GetProductInventoryLocationSectionByKey request)
		{
			return (Models.ProductInventoryLocationSectionModel)Workflows.ProductInventoryLocationSections.Get(request.Key);
		}

		public int? Any(CheckProductInventoryLocationSectionExistsByKey request)
		{
			return Workflows.ProductInventoryLocationSections.CheckExistsByKey(request.Key);
		}

		public bool Any(DeactivateProductInventoryLocationSection request)
		{
			return Workflows.ProductInventoryLocationSections.Deactivate(request.ID);
		}

		public Models.ProductInventoryLocationSectionModel Any(CreateProductInventoryLocationSection request)
		{
			return (Models.ProductInventoryLocationSectionModel)Workflows.ProductInventoryLocationSections.Create(request);
		}

		/// <summary>
		/// Named Post instead of Any, so ServiceStack dispatches this handler only for POST
		/// requests, which matches the update route's verb.
		/// </summary>
		public Models.ProductInventoryLocationSectionModel Post(UpdateProductInventoryLocationSection request)
		{
			return (Models.ProductInventoryLocationSectionModel)Workflows.ProductInventoryLocationSections.Update(request);
		}
	}
}
