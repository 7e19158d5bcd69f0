/*
 * Declares the manufacturer contract on the contactable base workflow, linking manufacturers and
 * products in both directions.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Manufacturer workflow
	/// </summary>
	public interface IManufacturerWorkflow : IWorkflowForContactableBases<IManufacturerModel, IManufacturerSearchModel, IManufacturer, Manufacturer>
	{
		/// <summary>
		/// Takes an asListing flag with the search and returns paging totals through out
		/// parameters.
		/// </summary>
		List<IManufacturerProductModel> GetProductsByManufacturer(IManufacturerProductSearchModel search, bool asListing, out int totalPages, out int totalCount);
		List<IManufacturerProductModel> GetManufacturersByProduct(int productID);
	}
}
