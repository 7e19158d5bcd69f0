namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage Individuals.
	/// </summary>
	public class IndividualWorkflow : WorkflowForBases<IContactModel, IContactSearchModel, IIndividual, Individual>, Interfaces.Workflow.IIndividualWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IndividualWorkflow" /> class with default context.
		/// </summary>
		public IndividualWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IndividualWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public IndividualWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IndividualWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public IndividualWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<Individual> GetDbSet()
		{
			return EntityContext.Individuals;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Individual, IContactModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapIndividualModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Individual, IContactModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapIndividualModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<Individual, IContactModel> MapFromConcreteList => Mapper.BaseModelMapper.MapIndividualModelFromEntityList;
	}
}
