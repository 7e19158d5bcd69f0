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
		/// Create a new object for database insertion
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>ISalesOrderItem.</returns>
		protected override ISalesOrderItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var statusID = model.StatusID.HasValue && model.StatusID > 0 ? model.StatusID.Value : GetOrAddObjectStatusID(model.Name, model.CustomKey, timestamp);

			var newentity = RegistryLoader.ContainerInstance.GetInstance<ISalesOrderItem>();
			newentity.CustomKey = model.CustomKey;
			newentity.Active = true;
			newentity.CreatedDate = timestamp;
			newentity.UpdatedDate = model.UpdatedDate;
			newentity.Name = model.Name;
			newentity.Description = model.Description;
			newentity.Quantity = model.Quantity;
			newentity.QuantityBackOrdered = model.QuantityBackOrdered;
			newentity.ShippingCarrierMethodName = model.ShippingCarrierMethodName;
			newentity.ShippingCarrierName = model.ShippingCarrierName;
			newentity.TrackingNumber = model.TrackingNumber;
			newentity.UnitCorePrice = model.UnitCorePrice;
			newentity.UnitOfMeasure = model.UnitOfMeasure;
			newentity.UnitSoldPrice = model.UnitSoldPrice;
			newentity.Sku = model.Sku;
			newentity.ProductID = model.ProductID;
			newentity.StatusID = statusID;
			newentity.UserID = model.UserID;
			newentity.VendorProductID = model.VendorProductID;

			return newentity;
		}
	}
}
