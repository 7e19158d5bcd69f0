/*
 * Reads and renames reports run by a given user, on top of the shared nameable-entity workflow.
 * Both custom methods filter by RunByUserID, so a user only sees or changes reports they ran. The
 * report-type workflow comes from the constructor or, with no arguments, from the registry
 * container.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class ReportWorkflow : WorkflowForNameableBases<IReportModel, IReportSearchModel, IReport, Report>, IReportWorkflow
	{
		private IReportTypeWorkflow ReportTypeWorkflow { get; }

		public List<IReportModel> GetExistingReports(string reportType, int currentUser, bool asListing = false)
		{
			// The flag is worked out before the query, so the query sees it as a fixed value. For
			// example, passing " " returns every report the user ran.
			var reportTypeIsNull = string.IsNullOrWhiteSpace(reportType);

			// A report with no type never matches when a type name is given.
			var entityList = EntityContext.Reports.Where(r => r.RunByUserID == currentUser).Where(r => reportTypeIsNull || (r.Type != null && r.Type.Name == reportType));

			// A method group can't become an expression tree, so this binds to the in-memory
			// Select. The filters run in the query, and mapping runs on the loaded rows.
			return entityList.Select(BaseModelMapper.MapReportModelFromEntityList).ToList<IReportModel>();
		}

		public bool UpdateExistingReportName(int reportID, int currentUser, string name)
		{
			// The owner check means another user's report ID gives the same not-found result as a
			// missing one.
			var entity = EntityContext.Reports.FirstOrDefault(r => r.ID == reportID && r.RunByUserID == currentUser);

			if (entity == null) throw new ObjectNotFoundException($"No Report with ID {reportID} was found");

			entity.Name = name;

			// Returns whatever the primary unit-of-work save reports.
			return SavePrimaryUnitOfWork(false);
		}

		/// <summary>
		/// Resolves the report-type workflow from the container when none is injected.
		/// </summary>
		public ReportWorkflow()
		{
			ReportTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IReportTypeWorkflow>();
		}

		public ReportWorkflow(IMileTroEntities context, IReportTypeWorkflow reportTypeWorkflow) : base(context)
		{
			ReportTypeWorkflow = reportTypeWorkflow;
		}

		public ReportWorkflow(IMileTroEntities context, IMileTroEntities altContext, IReportTypeWorkflow reportTypeWorkflow) : base(context, altContext)
		{
			ReportTypeWorkflow = reportTypeWorkflow;
		}

		#region Abstract Properties

		protected override IDbSet<Report> GetDbSet()
		{
			return EntityContext.Reports;
		}

		public override Func<Report, IReportModel> MapFromConcreteFull => BaseModelMapper.MapReportModelFromEntityFull;
		public override Func<Report, IReportModel> MapFromConcreteLite => BaseModelMapper.MapReportModelFromEntityLite;
		public override Func<Report, IReportModel> MapFromConcreteList => BaseModelMapper.MapReportModelFromEntityList;

		#endregion Abstract Properties
	}
}
