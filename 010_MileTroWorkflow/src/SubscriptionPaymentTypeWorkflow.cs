/*
 * Binds the typable base workflow to subscription payment type entities, reusing the general type
 * model and type search model rather than a dedicated model. The class holds no fields. GetDbSet
 * names the table, and the three mapper properties choose the conversions from entity to model for
 * full, lite and list detail.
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
	/// A subscription payment type workflow.
	/// </summary>
	public class SubscriptionPaymentTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ISubscriptionPaymentType, EF.SubscriptionPaymentType>, ISubscriptionPaymentTypeWorkflow
	{
	    #region Constructors
	    /// <summary>
	    /// The constructors only pick which base constructor runs and do nothing after it returns.
	    /// </summary>
	    public SubscriptionPaymentTypeWorkflow() : base() {}
        public SubscriptionPaymentTypeWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        /// <summary>
        /// The second context is handed to the base class together with the first, and the base
        /// class decides what each one is used for.
        /// </summary>
        public SubscriptionPaymentTypeWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    /// <summary>
	    /// Changing the returned property moves every base-class operation of this workflow to a
	    /// different table, so it must stay in step with the mapper delegates.
	    /// </summary>
	    protected override IDbSet<EF.SubscriptionPaymentType> GetDbSet() { return EntityContext.SubscriptionPaymentTypes; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.SubscriptionPaymentType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSubscriptionPaymentTypeModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.SubscriptionPaymentType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSubscriptionPaymentTypeModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.SubscriptionPaymentType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapSubscriptionPaymentTypeModelFromEntityList; } }

		#endregion

	}
}
