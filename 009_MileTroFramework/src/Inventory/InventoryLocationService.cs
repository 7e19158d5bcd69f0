using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Inventory
{
	#region Gets

	/// <summary>Use to get inventory locations</summary>
	[Authenticate]
	[Route("/InventoryLocation/InventoryLocations/", "POST", Summary = "Use to get inventory locations")]
	public class GetInventoryLocations : InventoryLocationSearchModel, IReturn<InventoryLocationPagedResults> { }

	/// <summary>Use to get inventory locations</summary>
	[Authenticate]
	[Route("/InventoryLocation/InventoryLocations/ForConnect", "POST", Summary = "Use to get inventory locations")]
	public class GetInventoryLocationsForConnect : InventoryLocationSearchModel, IReturn<List<InventoryLocationModel>> { }

	/// <summary>use to get inventory locations</summary>
	[Authenticate]
	[Route("/InventoryLocation/InventoryLocations/Listing", "POST", Summary = "Use to get inventory locations")]
	public class GetInventoryLocationsAsListing : InventoryLocationSearchModel, IReturn<InventoryLocationPagedResults> { }

	/// <summary>Use to get the details of a specific inventory location</summary>
	[Authenticate]
	[Route("/InventoryLocation/{ID}", "GET", Summary = "Use to get the details of a specific inventory location")]
	public class GetInventoryLocation : ImplementsID, IReturn<InventoryLocationModel> { }

	/// <summary>Use to get the details of a specific inventory location</summary>
	[Authenticate]
	[Route("/InventoryLocation/{Key}/ByKey", "GET", Summary = "Use to get the details of a specific inventory location")]
	public class GetInventoryLocationByKey : ImplementsKey, IReturn<InventoryLocationModel> { }

	/// <summary>Check if this key exists and return the id if it does (null if it does not)</summary>
	[Authenticate]
	[Route("/InventoryLocation/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckInventoryLocationExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>Use to create a new location</summary>
	[Authenticate]
	[Route("/InventoryLocation/Create", "POST", Summary = "Use to update multiple items in the current user's cart")]
	public class CreateInventoryLocation : InventoryLocationModel, IReturn<InventoryLocationModel> { }

	/// <summary>Use to update the details of a specific inventory location</summary>
	[Authenticate]
	[Route("/InventoryLocation/{ID}", "POST", Summary = "Use to update the details of a specific inventory location")]
	public class UpdateInventoryLocation : InventoryLocationModel, IReturn<InventoryLocationModel> { }

	/// <summary>Use to remove a specific inventory location</summary>
	[Authenticate]
	[Route("/InventoryLocation/{ID}/Deactivate", "POST", Summary = "Use to remove a specific inventory location")]
	public class DeactivateInventoryLocation : ImplementsID, IReturn<bool> { }

	// Other Endpoints
	/// <summary>use to get inventory locations</summary>
	[Authenticate]
	[Route("/InventoryLocation/Sections/", "GET", Summary = "Use to get inventory locations")]
	public class GetInventoryLocationSections : IReturn<List<InventoryLocationSectionModel>> { }

	/// <summary>GET InventoryLocations By ProductID</summary>
	[Authenticate]
	[Route("/Product/{ProductID}/InventoryLocations/", "GET", Summary = "GET InventoryLocations By ProductID")]
	public class GetInventoryLocationByProduct : IReturn<List<ProductInventoryLocationSectionModel>>
	{
		[ApiMember(Name = "ProductID", Description = "Product ID", ParameterType = "path", DataType = "int", IsRequired = true)]
		public int ProductID { get; set; }
	}

	#endregion
}
