/*
 * Declares the request objects for the manufacturer service. Each one binds a URL and verb through
 * Route and names its response type through IReturn, which is how ServiceStack pairs it with the
 * matching Any handler. Search requests inherit the search model, so its fields become the request
 * payload, and create and update requests inherit the full manufacturer model. Most carry
 * Authenticate, so a signed-in session is needed before the handler runs.
 */
using System.Collections.Generic;
using ServiceStack;

namespace MileTro.Framework.Manufacturers
{
	[Authenticate]
	[Route("/Manufacturer/Manufacturers", "POST", Summary = "Use to get manufacturers in the system")]
	public class GetManufacturers : Models.ManufacturerSearchModel, IReturn<ManufacturerPagedResults> { }

	/// <summary>
	/// Authentication here is tied to the named provider rather than any provider, so only sessions
	/// from that provider get through to the handler.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Manufacturer/Manufacturers/ForConnect", "POST", Summary = "Use to get Manufacturerms in the system")]
	public class GetManufacturersForConnect : Models.ManufacturerSearchModel, IReturn<List<Models.ManufacturerModel>> { }

	[Authenticate]
	[Route("/Manufacturer/Manufacturers/Listing", "POST", Summary = "Use to get Manufacturerms in the system")]
	public class GetManufacturersAsListing : Models.ManufacturerSearchModel, IReturn<ManufacturerPagedResults> { }

	[Authenticate]
	[Route("/Manufacturer/Products", "POST", Summary = "Use to get Manufacturerms in the system")]
	public class GetManufacturerProducts : Models.ManufacturerProductSearchModel, IReturn<ManufacturerProductPagedResults> { }

	[Authenticate]
	[Route("/Manufacturer/Products/Listing", "POST", Summary = "Use to get Manufacturerms in the system")]
	public class GetManufacturerProductsAsListing : Models.ManufacturerProductSearchModel, IReturn<ManufacturerProductPagedResults> { }

	[Authenticate]
	[Route("/Product/{ProductID}/Manufacturers/", "GET", Summary = "Get Manufacturers By ProductID")]
	public class GetManufacturersByProduct : IReturn<List<Models.ManufacturerProductModel>>
	{
		/// <summary>
		/// Filled from the {ProductID} segment of the route path when the GET request is bound.
		/// </summary>
		[ApiMember(Name = "ProductID", Description = "Product ID", IsRequired = true)]
		public int ProductID { get; set; }
	}

	[Authenticate]
	[Route("/Manufacturer/{ID}", "GET", Summary = "Use to get a specific Manufacturerm")]
	public class GetManufacturer : ImplementsID, IReturn<Models.ManufacturerModel> { }

	[Authenticate]
	[Route("/Manufacturer/{Key}/Key", "GET", Summary = "Use to get a specific Manufacturerm")]
	public class GetManufacturerByKey : ImplementsKey, IReturn<Models.ManufacturerModel> { }

	/// <summary>
	/// Unlike the other requests in this namespace block, this one has no Authenticate attribute.
	/// </summary>
	[Route("/Manufacturer/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckManufacturerExistsByKey : ImplementsKey, IReturn<int?> { }

	[Authenticate]
	[Route("/Manufacturer/Create", "POST", Summary = "Use to create a new Manufacturerm in the system")]
	public class CreateManufacturer : Models.ManufacturerModel, IReturn<Models.ManufacturerModel> { }

	/// <summary>
	/// Shares the /Manufacturer/{ID} path with GetManufacturer, so the POST verb is what routes a
	/// call here instead of to the read.
	/// </summary>
	[Authenticate]
	[Route("/Manufacturer/{ID}", "POST", Summary = "Use to update a specific Manufacturerm")]
	public class UpdateManufacturer : Models.ManufacturerModel, IReturn<Models.ManufacturerModel> { }

	[Authenticate]
	[Route("/Manufacturer/{ID}/Deactivate", "POST", Summary = "Use to deactivate a Manufacturerm")]
	public class DeactivateManufacturer : ImplementsID, IReturn<bool> { }
}
