/*
 * Connects sales quote attribute records to the plain generic workflow. It supplies the
 * SalesQuoteAttributes set and three mappers to the shared IAttributeModel, the same model and
 * search types the item attribute workflow uses.
 */
using System;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// IAttributeModel and IAttributeSearchModel are shared with other attribute workflows, so a
	/// change to those interfaces affects all of them.
	/// </summary>
	public class SalesQuoteAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ISalesQuoteAttribute, DataModel.SalesQuoteAttribute>, ISalesQuoteAttributeWorkflow
	{
		#region Constructors
		public SalesQuoteAttributeWorkflow() : base() { }
		public SalesQuoteAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public SalesQuoteAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Swapping this set for another would leave the mappers' DataModel.SalesQuoteAttribute
		/// type mismatched, because the base is closed over that type.
		/// </summary>
		protected override IDbSet<DataModel.SalesQuoteAttribute> GetDbSet()
		{
			return EntityContext.SalesQuoteAttributes;
		}
		public override Func<DataModel.SalesQuoteAttribute, IAttributeModel> MapFromConcreteFull { get => BaseModelMapper.MapSalesQuoteAttributeModelFromEntityFull; }
		public override Func<DataModel.SalesQuoteAttribute, IAttributeModel> MapFromConcreteLite { get => BaseModelMapper.MapSalesQuoteAttributeModelFromEntityLite; }
		public override Func<DataModel.SalesQuoteAttribute, IAttributeModel> MapFromConcreteList { get => BaseModelMapper.MapSalesQuoteAttributeModelFromEntityList; }
	}
}
