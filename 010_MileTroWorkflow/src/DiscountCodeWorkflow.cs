/*
 * Binds the generic workflow base to discount codes. It names the DiscountCodes set and three
 * BaseModelMapper functions that map a code entity onto the common discount model.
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
	public class DiscountCodeWorkflow : WorkflowForBases<IDiscountModel, IDiscountSearchModel, IDiscountCode, DiscountCode>, IDiscountCodeWorkflow
	{
		#region Construction
		public DiscountCodeWorkflow() : base() { }
		public DiscountCodeWorkflow(IMileTroEntities context) : base(context) { }
		public DiscountCodeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// EntityContext is read on each call, so the returned set always belongs to the base's
		/// current context.
		/// </summary>
		protected override IDbSet<DiscountCode> GetDbSet()
		{
			return EntityContext.DiscountCodes;
		}

		/// <summary>
		/// Each getter returns a different mapper method for the same entity-to-model conversion at
		/// another detail level.
		/// </summary>
		public override Func<DiscountCode, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapDiscountCodeModelFromEntityFull; }
		}
		public override Func<DiscountCode, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapDiscountCodeModelFromEntityLite; }
		}
		public override Func<DiscountCode, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapDiscountCodeModelFromEntityList; }
		}
	}
}
