/*
 * Ties report types to the shared typable-entity workflow. The base class drives saving and
 * loading, and this class supplies the ReportTypes set, three entity-to-model mappers and the
 * copying of Template during assignment.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class ReportTypeWorkflow : WorkflowForTypableBases<IReportTypeModel, IReportTypeSearchModel, IReportType, ReportType>, IReportTypeWorkflow
	{
		/// <summary>
		/// Runs the base assignment first, then copies Template from the model, so the template is
		/// the only field this type adds.
		/// </summary>
		protected override void AssignAdditionalProperties(IReportType entity, IReportTypeModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Template = model.Template;
		}

		public ReportTypeWorkflow() { } 
		public ReportTypeWorkflow(IMileTroEntities context) : base(context) { }
		public ReportTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region Abstract Properties

		/// <summary>
		/// Points the base workflow at the ReportTypes set for its queries and saves.
		/// </summary>
		protected override IDbSet<ReportType> GetDbSet()
		{
			return EntityContext.ReportTypes;
		}
		/// <summary>
		/// Full, lite and list mappers let the base class choose how much of each entity it turns
		/// into a model.
		/// </summary>
		public override Func<ReportType, IReportTypeModel> MapFromConcreteFull => BaseModelMapper.MapReportTypeModelFromEntityFull;
		public override Func<ReportType, IReportTypeModel> MapFromConcreteLite => BaseModelMapper.MapReportTypeModelFromEntityLite;
		public override Func<ReportType, IReportTypeModel> MapFromConcreteList => BaseModelMapper.MapReportTypeModelFromEntityList;
		#endregion Abstract Properties
	}
}
