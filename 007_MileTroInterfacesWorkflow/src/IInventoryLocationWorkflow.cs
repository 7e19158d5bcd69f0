/*
 * Declares the inventory location contract on the contactable base workflow, adding location
 * lookup by product and access to sections.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Inventory Location workflow
	/// </summary>
	public interface IInventoryLocationWorkflow : IWorkflowForContactableBases<IInventoryLocationModel, IInventoryLocationSearchModel, IInventoryLocation, InventoryLocation>
	{
		List<IProductInventoryLocationSectionModel> GetInventoryLocationsByProduct(int productID);
		List<IInventoryLocationSectionModel> SearchSections();
		/// <summary>
		/// A section can be fetched by its numeric ID or, in the next overload, by a custom string
		/// key.
		/// </summary>
		IInventoryLocationSectionModel GetSection(int id);
		IInventoryLocationSectionModel GetSection(string customKey);
	}
}
