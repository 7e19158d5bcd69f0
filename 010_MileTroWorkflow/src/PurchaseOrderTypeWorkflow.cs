/*
 * Connects purchase order type records to the typable generic workflow. It hands over the
 * PurchaseOrderTypes set and three mappers from DataModel.PurchaseOrderType to ITypeModel, and
 * holds no logic beyond that.
 */
using System;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class PurchaseOrderTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IPurchaseOrderType, DataModel.PurchaseOrderType>, IPurchaseOrderTypeWorkflow
	{
		#region Constructors
		/// <summary>
		/// The constructors only forward their context arguments to the base.
		/// </summary>
		public PurchaseOrderTypeWorkflow() : base() { }
		public PurchaseOrderTypeWorkflow(IMileTroEntities context) : base(context) { }
		public PurchaseOrderTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		protected override IDbSet<DataModel.PurchaseOrderType> GetDbSet()
		{
			return EntityContext.PurchaseOrderTypes;
		}
		/// <summary>
		/// Full, Lite and List each point at a separate mapper method, so changing what one
		/// produces leaves the other two unchanged.
		/// </summary>
		public override Func<DataModel.PurchaseOrderType, ITypeModel> MapFromConcreteFull { get => BaseModelMapper.MapPurchaseOrderTypeModelFromEntityFull; }
		public override Func<DataModel.PurchaseOrderType, ITypeModel> MapFromConcreteLite { get => BaseModelMapper.MapPurchaseOrderTypeModelFromEntityLite; }
		public override Func<DataModel.PurchaseOrderType, ITypeModel> MapFromConcreteList { get => BaseModelMapper.MapPurchaseOrderTypeModelFromEntityList; }
	}
}
