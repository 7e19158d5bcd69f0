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
	/// A subscription type workflow.
	/// </summary>
	public class SubscriptionTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ISubscriptionType, EF.SubscriptionType>, ISubscriptionTypeWorkflow
	{
	    #region Constructors
	    public SubscriptionTypeWorkflow() : base() {}
        public SubscriptionTypeWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        public SubscriptionTypeWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    protected override IDbSet<EF.SubscriptionType> GetDbSet() { return EntityContext.SubscriptionTypes; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.SubscriptionType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSubscriptionTypeModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.SubscriptionType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSubscriptionTypeModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.SubscriptionType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapSubscriptionTypeModelFromEntityList; } }

		#endregion

	}
}
