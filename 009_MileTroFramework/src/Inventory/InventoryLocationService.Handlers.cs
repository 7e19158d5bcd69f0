using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Inventory
{
	/// <summary>
	/// Inventory Locations Service
	/// </summary>
	public partial class InventoryLocationService : MileTroServiceBase
	{
		#region InventoryLocation
		/// <summary>
		/// Get All service, gets a list of all inventory locations based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public InventoryLocationPagedResults Any(GetInventoryLocations request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Get All service returning a listing only, gets a list of all inventory locations based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public InventoryLocationPagedResults Any(GetInventoryLocationsAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Get All service, gets a list of all inventory locations based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public List<InventoryLocationModel> Any(GetInventoryLocationsForConnect request)
		{
			return Workflows.InventoryLocations
				.Search(request, false, out int totalPages, out int totalResults)
				.Cast<InventoryLocationModel>()
				.ToList();
		}

		/// <summary>
		/// Gets a listing of information about inventory per each location assigned (combines inventory with inventory locations and productqualifiers)
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public List<ProductInventoryLocationSectionModel> Any(GetInventoryLocationByProduct request)
		{
			return Workflows.InventoryLocations
				.GetInventoryLocationsByProduct(request.ProductID)
				.Cast<ProductInventoryLocationSectionModel>()
				.ToList();
		}

        /// <summary>
        /// Gets a listing of inventory location sections used primarily for the react application for displaying.
        /// </summary>
        /// <param name="request">request</param>
        /// <returns></returns>
        public List<InventoryLocationSectionModel> Any(GetInventoryLocationSections request)
        {
            return Workflows.InventoryLocations
                .SearchSections()
                .Cast<InventoryLocationSectionModel>()
                .ToList();
        }

		/// <summary>
		/// Gets a specific inventory location
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public InventoryLocationModel Any(GetInventoryLocation request)
		{
			return (InventoryLocationModel)Workflows.InventoryLocations.Get(request.ID);
		}

		/// <summary>
		/// Gets a specific inventory location by the key
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public InventoryLocationModel Any(GetInventoryLocationByKey request)
		{
			return (InventoryLocationModel)Workflows.InventoryLocations.Get(request.Key);
		}

		/// <summary>
		/// If a entity already exists by the string key passed in, this will retur the ID.
		/// </summary>
		/// <param name="request">Key</param>
		/// <returns>ID of the entity if it is found.</returns>
		public int? Any(CheckInventoryLocationExistsByKey request)
		{
			return Workflows.InventoryLocations.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// Use to deactivate a inventory location in the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeactivateInventoryLocation request)
		{
			return Workflows.InventoryLocations.Deactivate(request.ID);
		}

		/// <summary>
		/// Use to create inventory location
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public InventoryLocationModel Any(CreateInventoryLocation request)
		{
			return (InventoryLocationModel)Workflows.InventoryLocations.Create(request);
		}

		/// <summary>
		/// Use to update inventory location
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public InventoryLocationModel Post(UpdateInventoryLocation request)
		{
			return (InventoryLocationModel)Workflows.InventoryLocations.Update(request);
		}

		#endregion InventoryLocation
	}
}
