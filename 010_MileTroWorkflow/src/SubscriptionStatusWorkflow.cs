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
	/// A subscription status workflow.
	/// </summary>
	public class SubscriptionStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISubscriptionStatus, EF.SubscriptionStatus>, ISubscriptionStatusWorkflow
	{
	    #region Constructors
	    public SubscriptionStatusWorkflow() : base() {}
        public SubscriptionStatusWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        public SubscriptionStatusWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    protected override IDbSet<EF.SubscriptionStatus> GetDbSet() { return EntityContext.SubscriptionStatuses; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.SubscriptionStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapSubscriptionStatusModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.SubscriptionStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapSubscriptionStatusModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.SubscriptionStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapSubscriptionStatusModelFromEntityList; } }

		#endregion

	}
}
