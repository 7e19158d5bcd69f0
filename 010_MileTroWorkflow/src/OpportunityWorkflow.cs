namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage Opportunities.
	/// </summary>
	public class OpportunityWorkflow : WorkflowForBases<IOpportunityModel, IOpportunitySearchModel, IOpportunity, Opportunity>, Interfaces.Workflow.IOpportunityWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OpportunityWorkflow" /> class with default context.
		/// </summary>
		public OpportunityWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OpportunityWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public OpportunityWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OpportunityWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public OpportunityWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<Opportunity> GetDbSet()
		{
			return EntityContext.Opportunities;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Opportunity, IOpportunityModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapOpportunityModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Opportunity, IOpportunityModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapOpportunityModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Opportunity, IOpportunityModel> MapFromConcreteList => Mapper.BaseModelMapper.MapOpportunityModelFromEntityList;
	}
}
