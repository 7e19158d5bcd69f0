/*
 * Declares the setting workflow contract from the shared list, map, cache, get, create/update,
 * deactivate, reactivate and delete base contracts, without the nameable base. It adds a lookup by
 * type name.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ISettingWorkflow
		: IWorkflowForBases<ISettingModel, ISettingSearchModel, ISetting, Setting>
		, IWorkflowBaseHasAll<ISettingModel, ISettingSearchModel, ISetting, Setting>
		, IWorkflowBaseHasMaps<Setting, ISettingModel>
		, IWorkflowHasCache<ISettingModel>
		, IWorkflowBaseHasGet<ISettingModel, ISettingSearchModel>
		, IWorkflowBaseHasCreateUpdate<ISettingModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Returns IEnumerable rather than List, so callers should not rely on indexing or a Count
		/// property.
		/// </summary>
		IEnumerable<ISettingModel> GetSettingByTypeName(string name);
	}
}
