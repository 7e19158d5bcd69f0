using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using SalesQuoteItemStatus = MileTro.DataModel.SalesQuoteItemStatus;

namespace MileTro.Workflow
{
	public class AssociateSalesQuoteSalesItems : AssociateSalesItemsWorkflowBase<ISalesQuoteModel, ISalesQuote, SalesQuoteStatus, SalesQuoteType, AppliedSalesQuoteDiscount, SalesQuoteAttribute, ISalesQuoteItem, SalesQuoteItem, ISalesQuoteItemStatus, SalesQuoteItemStatus, SalesQuoteItemAttribute, AppliedSalesQuoteItemDiscount, SalesQuoteItemVariation>, IAssociateSalesQuoteSalesItems
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesQuoteSalesItems(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the entity database set for statuses.
		/// </summary>
		/// <returns>IDbSet&lt;QuoteItemStatus&gt;.</returns>
		protected override IDbSet<SalesQuoteItemStatus> GetEntityDbSetForStatuses()
		{
			return EntityContext.SalesQuoteItemStatuses;
		}

		/// <summary>
		/// Create a new object for database insertion
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>ISalesQuoteItem.</returns>
		protected override ISalesQuoteItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var statusID = model.StatusID.HasValue && model.StatusID > 0 ? model.StatusID.Value : GetOrAddObjectStatusID(model.Name, model.CustomKey, timestamp);

			var newentity = RegistryLoader.ContainerInstance.GetInstance<ISalesQuoteItem>();
			newentity.CustomKey = model.CustomKey;
			newentity.Active = true;
			newentity.CreatedDate = timestamp;
			newentity.UpdatedDate = model.UpdatedDate;
			newentity.Name = model.Name;
			newentity.Description = model.Description;
			newentity.Quantity = model.Quantity;
			newentity.QuantityBackOrdered = model.QuantityBackOrdered;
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
