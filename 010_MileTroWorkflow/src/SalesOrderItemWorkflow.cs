/*
 * Gives the nameable workflow what it needs for sales order line items, using the shared
 * sales-item model and search types. It names the entity set, the mapper delegates and the extra
 * search filters. There is no AssignAdditionalProperties override, so a write sets only what the
 * base class assigns.
 */
using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using System.Data.Entity;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles logic related to SalesOrderItem functionality
	/// </summary>
	public class SalesOrderItemWorkflow : WorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ISalesOrderItem, SalesOrderItem>, ISalesOrderItemWorkflow
	{
		///<inheritdoc/>
		protected override IQueryable<SalesOrderItem> FilterQueryByModelExtension(IQueryable<SalesOrderItem> query, ISalesItemBaseSearchModel search)
		{
			// In this search, MasterID and MasterKey refer to the owning sales order and feed the
			// sales-order filters. The shipment filters come first and the user external id filter
			// comes last. Each filter is added onto the query returned by the step before it.
			return base.FilterQueryByModelExtension(query, search)
				.FilterSalesOrderItemsByShipmentID(search.ShipmentID)
				.FilterSalesOrderItemsByShipmentKey(search.ShipmentKey)
				.FilterSalesOrderItemsBySalesOrderID(search.MasterID)
				.FilterSalesOrderItemsBySalesOrderKey(search.MasterKey)
				.FilterSalesOrderItemsByUserExternalID(search.UserExternalID);
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public SalesOrderItemWorkflow() : base() { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		public SalesOrderItemWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public SalesOrderItemWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Queryable Expressions
		///<inheritdoc/>
		protected override IDbSet<SalesOrderItem> GetDbSet()
		{
			// Every query for sales order items starts from this set of the entity context.
			return EntityContext.SalesOrderItems;
		}

		///<inheritdoc/>
		public override Func<SalesOrderItem, ISalesItemBaseModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesOrderItemModelFromEntityFull; } }
		///<inheritdoc/>
		public override Func<SalesOrderItem, ISalesItemBaseModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesOrderItemModelFromEntityLite; } }
		///<inheritdoc/>
		public override Func<SalesOrderItem, ISalesItemBaseModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesOrderItemModelFromEntityList; } }
		#endregion
	}
}
