using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using SalesInvoiceItemStatus = MileTro.DataModel.SalesInvoiceItemStatus;

namespace MileTro.Workflow
{
	public class AssociateSalesInvoiceSalesItems : AssociateSalesItemsWorkflowBase<ISalesInvoiceModel, ISalesInvoice, SalesInvoiceStatus, SalesInvoiceType, AppliedSalesInvoiceDiscount, SalesInvoiceAttribute, ISalesInvoiceItem, SalesInvoiceItem, ISalesInvoiceItemStatus, SalesInvoiceItemStatus, SalesInvoiceItemAttribute, AppliedSalesInvoiceItemDiscount, SalesInvoiceItemVariation>, IAssociateSalesInvoiceSalesItems
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesInvoiceSalesItems(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the entity database set for statuses.
		/// </summary>
		/// <returns>IDbSet&lt;InvoiceItemStatus&gt;.</returns>
		protected override IDbSet<SalesInvoiceItemStatus> GetEntityDbSetForStatuses()
		{
			return EntityContext.SalesInvoiceItemStatuses;
		}

		/// <summary>
		/// Create a new object for database insertion
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>ISalesInvoiceItem.</returns>
		protected override ISalesInvoiceItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var statusID = model.StatusID.HasValue && model.StatusID > 0 ? model.StatusID.Value : GetOrAddObjectStatusID(model.Name, model.CustomKey, timestamp);

			var newentity = RegistryLoader.ContainerInstance.GetInstance<ISalesInvoiceItem>();
			newentity.CustomKey = model.CustomKey;
			newentity.Active = true;
			newentity.CreatedDate = timestamp;
			newentity.UpdatedDate = model.UpdatedDate;
			newentity.Name = model.Name;
			newentity.Description = model.Description;
			newentity.Quantity = model.Quantity;
			newentity.QuantityBackOrdered = model.QuantityBackOrdered;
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
