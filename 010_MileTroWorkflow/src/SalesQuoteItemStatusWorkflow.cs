/*
 * Connects sales quote item status records to the statusable generic workflow. It provides the
 * SalesQuoteItemStatuses set and three mappers to IStatusModel, the same shape as the purchase
 * order status workflow with a different entity.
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
	/// The model and search types are the shared status interfaces, so callers receive the same
	/// IStatusModel shape for any status kind.
	/// </summary>
	public class SalesQuoteItemStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesQuoteItemStatus, DataModel.SalesQuoteItemStatus>, ISalesQuoteItemStatusWorkflow
	{
		#region Constructors
		public SalesQuoteItemStatusWorkflow() : base() { }
		public SalesQuoteItemStatusWorkflow(IMileTroEntities context) : base(context) { }
		public SalesQuoteItemStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// Reads from the base's EntityContext, so the constructor chosen decides which context
		/// supplies these rows.
		/// </summary>
		protected override IDbSet<DataModel.SalesQuoteItemStatus> GetDbSet()
		{
			return EntityContext.SalesQuoteItemStatuses;
		}
		public override Func<DataModel.SalesQuoteItemStatus, IStatusModel> MapFromConcreteFull { get => BaseModelMapper.MapSalesQuoteItemStatusModelFromEntityFull; }
		public override Func<DataModel.SalesQuoteItemStatus, IStatusModel> MapFromConcreteLite { get => BaseModelMapper.MapSalesQuoteItemStatusModelFromEntityLite; }
		public override Func<DataModel.SalesQuoteItemStatus, IStatusModel> MapFromConcreteList { get => BaseModelMapper.MapSalesQuoteItemStatusModelFromEntityList; }
	}
}
