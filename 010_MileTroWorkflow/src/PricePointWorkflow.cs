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
	/// A price point workflow.
	/// </summary>
	public class PricePointWorkflow : WorkflowForTypableBases<IPricePointModel, IPricePointSearchModel, IPricePoint, EF.PricePoint>, IPricePointWorkflow
	{
	    #region Constructors
	    public PricePointWorkflow() : base() {}
        public PricePointWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        public PricePointWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    protected override IDbSet<EF.PricePoint> GetDbSet() { return EntityContext.PricePoints; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.PricePoint, IPricePointModel> MapFromConcreteFull { get { return BaseModelMapper.MapPricePointModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.PricePoint, IPricePointModel> MapFromConcreteLite { get { return BaseModelMapper.MapPricePointModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.PricePoint, IPricePointModel> MapFromConcreteList { get { return BaseModelMapper.MapPricePointModelFromEntityList; } }

		#endregion

	}
}
