/*
 * Declares the report workflow contract from the shared nameable, list, map, cache, get,
 * create/update, deactivate, reactivate and delete base contracts. It adds queries and a rename
 * that are scoped to a user.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IReportWorkflow
		: IWorkflowForNameableBases<IReportModel, IReportSearchModel, IReport, Report>
		, IWorkflowForBases<IReportModel, IReportSearchModel, IReport, Report>
		, IWorkflowBaseHasAll<IReportModel, IReportSearchModel, IReport, Report>
		, IWorkflowBaseHasMaps<Report, IReportModel>
		, IWorkflowHasCache<IReportModel>
		, IWorkflowBaseHasGet<IReportModel, IReportSearchModel>
		, IWorkflowBaseHasCreateUpdate<IReportModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// asListing defaults to false. currentUser is a required int here, unlike the nullable
		/// user ids taken elsewhere.
		/// </summary>
		List<IReportModel> GetExistingReports(string reportType, int currentUser, bool asListing = false);

		/// <summary>
		/// Takes the report id, the user and the new name, and reports the outcome only as a bool.
		/// </summary>
		bool UpdateExistingReportName(int reportID, int currentUser, string name);
	}
}
