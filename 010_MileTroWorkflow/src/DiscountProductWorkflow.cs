/*
 * Gives the generic workflow base the entity set and mapper functions for discount products. The
 * mappers turn each entity into the same discount model type used by the other discount workflows.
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
	public class DiscountProductWorkflow : WorkflowForBases<IDiscountModel, IDiscountSearchModel, IDiscountProduct, DiscountProduct>, IDiscountProductWorkflow
	{
		#region Construction
		public DiscountProductWorkflow() : base() { }
		public DiscountProductWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Both contexts are forwarded untouched; this class stores neither.
		/// </summary>
		public DiscountProductWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Reads EntityContext on every call instead of caching the set.
		/// </summary>
		protected override IDbSet<DiscountProduct> GetDbSet()
		{
			return EntityContext.DiscountProducts;
		}

		/// <summary>
		/// The full, lite and list getters share one signature and differ only in the mapper
		/// returned.
		/// </summary>
		public override Func<DiscountProduct, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapDiscountProductModelFromEntityFull; }
		}
		public override Func<DiscountProduct, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapDiscountProductModelFromEntityLite; }
		}
		public override Func<DiscountProduct, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapDiscountProductModelFromEntityList; }
		}
	}
}
