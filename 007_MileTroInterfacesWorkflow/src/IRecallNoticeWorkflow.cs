/*
 * Declares the recall notice workflow contract from the nameable, list, map, cache, get,
 * create/update, deactivate, reactivate and delete base contracts. It adds GetForConnect, which is
 * a list query.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IRecallNoticeWorkflow
		: IWorkflowForNameableBases<IRecallNoticeModel, IRecallNoticeSearchModel, IRecallNotice, RecallNotice>
		, IWorkflowForBases<IRecallNoticeModel, IRecallNoticeSearchModel, IRecallNotice, RecallNotice>
		, IWorkflowBaseHasAll<IRecallNoticeModel, IRecallNoticeSearchModel, IRecallNotice, RecallNotice>
		, IWorkflowBaseHasMaps<RecallNotice, IRecallNoticeModel>
		, IWorkflowHasCache<IRecallNoticeModel>
		, IWorkflowBaseHasGet<IRecallNoticeModel, IRecallNoticeSearchModel>
		, IWorkflowBaseHasCreateUpdate<IRecallNoticeModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Takes the same search model type as the base Get contract but returns a list instead of
		/// a single model.
		/// </summary>
		List<IRecallNoticeModel> GetForConnect(IRecallNoticeSearchModel searchModel);
	}
}
