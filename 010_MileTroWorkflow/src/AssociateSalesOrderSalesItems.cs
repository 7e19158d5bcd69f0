using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using SalesOrderItemStatus = MileTro.DataModel.SalesOrderItemStatus;

namespace MileTro.Workflow
{
	public class AssociateSalesOrderSalesItems : AssociateSalesItemsWorkflowBase<ISalesCollectionBaseModel, SalesOrder, SalesOrderStatus, SalesOrderType, AppliedSalesOrderDiscount, SalesOrderAttribute, ISalesOrderItem, SalesOrderItem, ISalesOrderItemStatus, SalesOrderItemStatus, SalesOrderItemAttribute, AppliedSalesOrderItemDiscount, SalesOrderItemVariation>
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesOrderSalesItems(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the entity database set for statuses.
		/// </summary>
		/// <returns>IDbSet&lt;OrderItemStatus&gt;.</returns>
		protected override IDbSet<SalesOrderItemStatus> GetEntityDbSetForStatuses()
		{
			return EntityContext.SalesOrderItemStatuses;
		}

		/// <summary>
		/// Create a new object for database insertion, with the fields of its own.
		/// </summary>
		protected override ISalesOrderItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var newentity = base.ModelToNewObject(model, timestamp);
			newentity.ShippingCarrierMethodName = model.ShippingCarrierMethodName;
			newentity.ShippingCarrierName = model.ShippingCarrierName;
			newentity.TrackingNumber = model.TrackingNumber;

			return newentity;
		}
	}
}
