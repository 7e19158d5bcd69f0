/*
 * Connects sales quote item records to the nameable generic workflow. It supplies the
 * SalesQuoteItems set and three mappers that produce ISalesItemBaseModel, so items surface under
 * that shared sales item model type.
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
	/// The nameable base is used here, unlike the status, type and attribute workflows. Its model
	/// type argument is ISalesItemBaseModel rather than a quote-specific model.
	/// </summary>
	public class SalesQuoteItemWorkflow : WorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ISalesQuoteItem, DataModel.SalesQuoteItem>, ISalesQuoteItemWorkflow
	{
		#region Constructors
		public SalesQuoteItemWorkflow() : base() { }
		public SalesQuoteItemWorkflow(IMileTroEntities context) : base(context) { }
		public SalesQuoteItemWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// This set is the one the base receives through this override.
		/// </summary>
		protected override IDbSet<DataModel.SalesQuoteItem> GetDbSet()
		{
			return EntityContext.SalesQuoteItems;
		}
		/// <summary>
		/// Full, Lite and List are distinct mapper methods, so each variant can be changed on its
		/// own.
		/// </summary>
		public override Func<DataModel.SalesQuoteItem, ISalesItemBaseModel> MapFromConcreteFull { get => BaseModelMapper.MapSalesQuoteItemModelFromEntityFull; }
		public override Func<DataModel.SalesQuoteItem, ISalesItemBaseModel> MapFromConcreteLite { get => BaseModelMapper.MapSalesQuoteItemModelFromEntityLite; }
		public override Func<DataModel.SalesQuoteItem, ISalesItemBaseModel> MapFromConcreteList { get => BaseModelMapper.MapSalesQuoteItemModelFromEntityList; }
	}
}
