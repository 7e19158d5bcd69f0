/*
 * Declares the package contract on the nameable base workflow, adding a listing of cart packages
 * for an integer ID.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Package workflow
	/// </summary>
	public interface IPackageWorkflow : IWorkflowForNameableBases<IPackageModel, IPackageSearchModel, IPackage, Package>
	{
		List<IPackageModel> GetCartPackages(int id);
	}
}
