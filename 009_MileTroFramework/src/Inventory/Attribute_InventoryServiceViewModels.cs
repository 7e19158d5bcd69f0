using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Inventory
{
	#region Inventories
	/// <summary>
	/// Gets all inventories that meet your search criteria
	/// </summary>
	[Route("/Inventory/Inventories/", "GET", Summary = "Use to get inventories")]
	public class GetInventories : InventorySearchModel, IReturn<List<InventoryModel>>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific Inventory
	/// </summary>
	[Route("/Inventory/Inventory/{ID}", "GET", Summary = "Use to get a specific inventory")]
	public class GetInventory : ImplementsID, IReturn<InventoryModel>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific Inventory by the key
	/// </summary>
	[Route("/Inventory/Inventory/{Key}/Key", "GET", Summary = "Use to get a specific inventory by the custom key")]
	public class GetInventoryByKey : ImplementsKey, IReturn<InventoryModel>
	{
		//empty
	}

	/// <summary>
	/// Checks if a certain Inventory exists
	/// </summary>
	[Authenticate]
	[Route("/Inventory/Inventory/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckInventoryExistsByKey : ImplementsKey, IReturn<int?>
	{
		//empty
	}

	/// <summary>
	/// Create a new Inventory
	/// </summary>
	[Authenticate]
	[Route("/Inventory/Inventory/Create", "POST", Summary = "Use to create inventory")]
	public class CreateInventory : InventoryModel, IReturn<InventoryModel>
	{
		//empty
	}

	/// <summary>
	/// Updates a Inventory
	/// </summary>
	[Authenticate]
	[Route("/Inventory/Inventory/{ID}", "POST", Summary = "Use to update inventory")]
	public class UpdateInventory : InventoryModel, IReturn<InventoryModel>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a Inventory
	/// </summary>
	[Authenticate]
	[Route("/Inventory/Inventory/{ID}/Deactivate", "POST", Summary = "Use to deactivate a inventory")]
	public class DeactivateInventory : ImplementsID, IReturn<bool>
	{
		//empty
	}
	#endregion Inventories
}
