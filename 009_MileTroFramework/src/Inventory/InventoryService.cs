using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Inventory
{
	/// <summary>
	/// Inventory Service
	/// </summary>
	public class InventoryService : MileTroServiceBase
	{
		#region Inventory
		/// <summary>
		/// Get All service, gets a list of all inventories based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public List<InventoryModel> Any(GetInventories request)
		{
			return Workflows.Inventories
				.Search(request, false, out int totalPages, out int totalResults)
				.Cast<InventoryModel>()
				.ToList();
		}

		/// <summary>
		/// Gets a specific inventory
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public InventoryModel Any(GetInventory request)
		{
			return (InventoryModel)Workflows.Inventories.Get(request.ID);
		}

		/// <summary>
		/// Gets a specific inventory by the key
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public InventoryModel Any(GetInventoryByKey request)
		{
			return (InventoryModel)Workflows.Inventories.Get(request.Key);
		}

		/// <summary>
		/// If a entity already exists by the string key passed in, this will retur the ID.
		/// </summary>
		/// <param name="request">Key</param>
		/// <returns>ID of the entity if it is found.</returns>
		public int? Any(CheckInventoryExistsByKey request)
		{
			return Workflows.Inventories.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// Use to create inventory
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public InventoryModel Any(CreateInventory request)
		{
			return (InventoryModel)Workflows.Inventories.Create(request);
		}

		/// <summary>
		/// Use to update inventory
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public InventoryModel Any(UpdateInventory request)
		{
			return (InventoryModel)Workflows.Inventories.Update(request);
		}

		/// <summary>
		/// Use to deactivate a inventory in the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeactivateInventory request)
		{
			return Workflows.Inventories.Deactivate(request.ID);
		}
		#endregion Inventory
	}
}
