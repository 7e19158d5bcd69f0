/*
 * Declares the region workflow contract from the shared nameable, list, map, cache, get,
 * create/update, deactivate, reactivate and delete base contracts. It adds a lookup by string
 * code.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IRegionWorkflow
		: IWorkflowForNameableBases<IRegionModel, IRegionSearchModel, IRegion, Region>
		, IWorkflowForBases<IRegionModel, IRegionSearchModel, IRegion, Region>
		, IWorkflowBaseHasAll<IRegionModel, IRegionSearchModel, IRegion, Region>
		, IWorkflowBaseHasMaps<Region, IRegionModel>
		, IWorkflowHasCache<IRegionModel>
		, IWorkflowBaseHasGet<IRegionModel, IRegionSearchModel>
		, IWorkflowBaseHasCreateUpdate<IRegionModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Returns one region model for a code, not a list.
		/// </summary>
		IRegionModel GetByCode(string code);
	}
}
