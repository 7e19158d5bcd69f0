using System.Collections.Generic;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Inventory
{
	#region InventoryLocations
	/// <summary>
	/// Gets all inventory locations that meet your search criteria
	/// </summary>
	[Route("/Inventory/InventoryLocations/", "GET", Summary = "Use to get a list of inventory locations")]
	public class GetInventoryLocations : InventoryLocationSearchModel, IReturn<InventoryLocationPagedResults>
	{
		//empty
	}
	
	/// <summary>
	/// Gets all inventory locations that meet your search criteria returning a listing.
	/// </summary>
	[Route("/Inventory/InventoryLocations/Listing", "GET", Summary = "Use to get a list of inventory locations as a listing only (for dropdowns)")]
	public class GetInventoryLocationsAsListing : InventoryLocationSearchModel, IReturn<InventoryLocationPagedResults>
	{
		//empty
	}

	/// <summary>
	/// Gets all inventory locations that meet your search criteria
	/// </summary>
	[Route("/Inventory/InventoryLocations/ForConnect", "POST", Summary = "Get All Inventory Locations")]
	public class GetInventoryLocationsForConnect : InventoryLocationSearchModel, IReturn<List<InventoryLocationModel>>
	{
		//empty
	}

	/// <summary>
	/// Gets a listing of information about inventory per each location assigned (combines inventory with inventory locations and productqualifiers)
	/// </summary>
	[Route("/Inventory/InventoryLocations/ByProduct/{ProductID}", "GET", Summary = "Use to get inventory by product")]
	public class GetInventoryLocationByProduct : ProductIDModel, IReturn<List<ProductInventoryLocationSectionModel>>
	{
		//empty
	}

    /// <summary>
    /// Gets a listing of inventory location sections used primarily for the react application for displaying.
    /// </summary>
    [Route("/Inventory/InventoryLocations/Sections", "GET", Summary = "Use to get inventory location sections (JSON Field)")]
    public class GetInventoryLocationSections : IReturn<List<InventoryLocationSectionModel>>
    {
        //empty
    }

    /// <summary>
    /// Gets one specific warehouse
    /// </summary>
    [Route("/Inventory/InventoryLocation/{ID}", "GET", Summary = "Use to get a specific inventory location")]
	public class GetInventoryLocation : ImplementsID, IReturn<InventoryLocationModel>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific warehouse
	/// </summary>
	[Route("/Inventory/InventoryLocation/{Key}/Key", "GET", Summary = "Use to get a specific inventory location by the custom key")]
	public class GetInventoryLocationByKey : ImplementsKey, IReturn<InventoryLocationModel>
	{
		//empty
	}

	/// <summary>
	/// Checks if a certain inventory location exists
	/// </summary>
	[Authenticate]
	[Route("/Inventory/InventoryLocation/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckInventoryLocationExistsByKey : ImplementsKey, IReturn<int?>
	{
		//empty
	}

	/// <summary>
	/// Create a new warehouse
	/// </summary>
	[Authenticate]
	[Route("/Inventory/InventoryLocation/Create", "POST", Summary = "Use to create inventory location")]
	public class CreateInventoryLocation : InventoryLocationModel, IReturn<InventoryLocationModel>
	{
		//empty
	}

	/// <summary>
	/// Updates a warehouse
	/// </summary>
	[Authenticate]
	[Route("/Inventory/InventoryLocation/{ID}", "POST", Summary = "Use to update inventory location")]
	public class UpdateInventoryLocation : InventoryLocationModel, IReturn<InventoryLocationModel>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a warehouse
	/// </summary>
	[Authenticate]
	[Route("/Inventory/InventoryLocation/{ID}/Deactivate", "POST", Summary = "Use to deactivate a inventory location")]
	public class DeactivateInventoryLocation : ImplementsID, IReturn<bool>
	{
		//empty
	}
	#endregion InventoryLocations
}
