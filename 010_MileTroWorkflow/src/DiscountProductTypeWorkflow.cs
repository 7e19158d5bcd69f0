/*
 * Connects the generic base workflow to discount product type rows. It names the entity set to
 * read from and the three mapper functions that turn a row into an IDiscountModel at full, lite or
 * list detail. It adds no behaviour beyond these choices.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;
using System;
using System.Data.Entity;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class DiscountProductTypeWorkflow
		: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IDiscountProductType, DiscountProductType>
		, IDiscountProductTypeWorkflow
	{
		public DiscountProductTypeWorkflow() { }
		/// <summary>
		/// The second context is optional; with only one, the base gets a single context.
		/// </summary>
		public DiscountProductTypeWorkflow( IMileTroEntities context ) : base( context ) { }
		public DiscountProductTypeWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is read from EntityContext on each call rather than kept, so it follows whatever
		/// context the base holds at that moment.
		/// </summary>
		protected override IDbSet<DiscountProductType> GetDbSet() { return EntityContext.DiscountProductTypes; }

		public override Func<DataModel.DiscountProductType, IDiscountModel> MapFromConcreteFull { get { return BaseModelMapper.MapDiscountProductTypeModelFromEntityFull; } }
		public override Func<DataModel.DiscountProductType, IDiscountModel> MapFromConcreteLite { get { return BaseModelMapper.MapDiscountProductTypeModelFromEntityLite; } }
		public override Func<DataModel.DiscountProductType, IDiscountModel> MapFromConcreteList { get { return BaseModelMapper.MapDiscountProductTypeModelFromEntityList; } }
	}
}
