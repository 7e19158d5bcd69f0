/*
 * Declares the routes and response types for the inventory location section requests, all of which
 * require authentication. The two search requests are GET routes, so the inherited search model
 * fields arrive from the query string, and both return a plain list.
 */
using System.Collections.Generic;
using ServiceStack;

namespace MileTro.Framework.Products
{
	[Authenticate]
	[Route("/ProductInventoryLocationSection/ProductInventoryLocationSections/", "GET", Summary = "Use to get inventory locations")]
	public class GetProductInventoryLocationSections : Models.ProductInventoryLocationSectionSearchModel, IReturn<List<Models.ProductInventoryLocationSectionModel>> { }

	[Authenticate]
	[Route("/ProductInventoryLocationSection/ProductInventoryLocationSections/Listing", "GET", Summary = "Use to get inventory locations")]
	public class GetProductInventoryLocationSectionsAsListing : Models.ProductInventoryLocationSectionSearchModel, IReturn<List<Models.ProductInventoryLocationSectionModel>> { }

	/// <summary>
	/// GET on /{ID} reads a section, while POST on the same path is routed to
	/// UpdateProductInventoryLocationSection.
	/// </summary>
	[Authenticate]
	[Route("/ProductInventoryLocationSection/{ID}", "GET", Summary = "Use to get the details of a specific inventory location")]
	public class GetProductInventoryLocationSection : ImplementsID, IReturn<Models.ProductInventoryLocationSectionModel> { }

	/// <summary>
	/// The /ByKey suffix keeps this path distinct from the /{ID} route, since a key and an id would
	/// otherwise fill the same segment.
	/// </summary>
	[Authenticate]
	[Route("/ProductInventoryLocationSection/{Key}/ByKey", "GET", Summary = "Use to get the details of a specific inventory location")]
	public class GetProductInventoryLocationSectionByKey : ImplementsKey, IReturn<Models.ProductInventoryLocationSectionModel> { }

	/// <summary>
	/// The nullable int response lets the handler report a missing key as null rather than as an
	/// id.
	/// </summary>
	[Authenticate]
	[Route("/ProductInventoryLocationSection/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckProductInventoryLocationSectionExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Inherits the full section model, so the request carries the new section's fields.
	/// </summary>
	[Authenticate]
	[Route("/ProductInventoryLocationSection/Create", "POST", Summary = "Use to update multiple items in the current user's cart")]
	public class CreateProductInventoryLocationSection : Models.ProductInventoryLocationSectionModel, IReturn<Models.ProductInventoryLocationSectionModel> { }

	[Authenticate]
	[Route("/ProductInventoryLocationSection/{ID}", "POST", Summary = "Use to update the details of a specific inventory location")]
	public class UpdateProductInventoryLocationSection : Models.ProductInventoryLocationSectionModel, IReturn<Models.ProductInventoryLocationSectionModel> { }

	[Authenticate]
	[Route("/ProductInventoryLocationSection/{ID}/Deactivate", "POST", Summary = "Use to remove a specific inventory location")]
	public class DeactivateProductInventoryLocationSection : ImplementsID, IReturn<bool> { }
}
