/*
 * Binds the generic base workflow to subscription history entities and their history-specific
 * model and search model types. The override of GetDbSet tells the base class which table to use.
 * The three mapping properties return fixed functions from the model mapper for full, lite and
 * list output. The class holds no fields, so every instance behaves the same given the same
 * contexts.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using Interfaces.DataModel;
	using Interfaces.Workflow;
	using Interfaces.Models;
	using JetBrains.Annotations;
	using Mapper;
	using EF = DataModel;

	/// <summary>
	/// A subscription history workflow.
	/// </summary>
	public class SubscriptionHistoryWorkflow : WorkflowForBases<ISubscriptionHistoryModel, ISubscriptionHistorySearchModel, ISubscriptionHistory, EF.SubscriptionHistory>, ISubscriptionHistoryWorkflow
	{
	    #region Constructors
	    /// <summary>
	    /// The overloads mirror the base constructors one for one, so any new base overload needs a
	    /// matching one here.
	    /// </summary>
	    public SubscriptionHistoryWorkflow() : base() {}
        public SubscriptionHistoryWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        /// <summary>
        /// Whether altContext may differ from context, or may be null while context is set, is left
        /// to the base constructor.
        /// </summary>
        public SubscriptionHistoryWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    /// <summary>
	    /// The set is taken from EntityContext on each call, so a context swapped in the base class
	    /// is picked up without changes here.
	    /// </summary>
	    protected override IDbSet<EF.SubscriptionHistory> GetDbSet() { return EntityContext.SubscriptionHistories; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.SubscriptionHistory, ISubscriptionHistoryModel> MapFromConcreteFull { get { return BaseModelMapper.MapSubscriptionHistoryModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.SubscriptionHistory, ISubscriptionHistoryModel> MapFromConcreteLite { get { return BaseModelMapper.MapSubscriptionHistoryModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.SubscriptionHistory, ISubscriptionHistoryModel> MapFromConcreteList { get { return BaseModelMapper.MapSubscriptionHistoryModelFromEntityList; } }

		#endregion

	}
}
