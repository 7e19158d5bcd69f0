/*
 * Gives sales quote statuses a workflow built on the statusable base class. It returns the
 * SalesQuoteStatuses set and maps each SalesQuoteStatus entity to the general IStatusModel through
 * BaseModelMapper.
 */
using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesQuoteStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesQuoteStatus, SalesQuoteStatus>, ISalesQuoteStatusWorkflow
	{

		/// <summary>
		/// Default construction relies on the base class's parameterless constructor.
		/// </summary>
		public SalesQuoteStatusWorkflow() { }

		public SalesQuoteStatusWorkflow(IMileTroEntities context) : base(context) { }

		public SalesQuoteStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<SalesQuoteStatus> GetDbSet()
		{
			return EntityContext.SalesQuoteStatuses;
		}

		/// <summary>
		/// Results are typed as the general IStatusModel, with IStatusSearchModel as the search
		/// type, following the base class's type arguments.
		/// </summary>
		public override Func<SalesQuoteStatus, IStatusModel> MapFromConcreteFull => BaseModelMapper.MapSalesQuoteStatusModelFromEntityFull;

		public override Func<SalesQuoteStatus, IStatusModel> MapFromConcreteLite => BaseModelMapper.MapSalesQuoteStatusModelFromEntityLite;

		public override Func<SalesQuoteStatus, IStatusModel> MapFromConcreteList => BaseModelMapper.MapSalesQuoteStatusModelFromEntityList;

	}
}
