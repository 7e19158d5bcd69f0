/*
 * Manages purchase orders on top of a generic sales-collection workflow. It supplies the entity
 * sets, mappers and search filters the base class uses, and on save it copies model fields, line
 * items, attributes and notes onto the entity. Checkout turns a cart into one purchase order per
 * vendor: it groups the cart items by vendor, totals each group into a new model, deactivates
 * those cart rows and creates the order. ReceivedVendorProduct spreads a received quantity across
 * open orders holding one vendor product, closing lines and adding received rows, then saves once.
 * All of these work through the base class's EntityContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class PurchaseOrderWorkflow
		: WorkflowForSalesCollectionBases<IPurchaseOrderModel, IPurchaseOrderSearchModel, IPurchaseOrder, PurchaseOrder, PurchaseOrderStatus, PurchaseOrderType, IPurchaseOrderItem, PurchaseOrderItem, PurchaseOrderItemStatus, AppliedPurchaseOrderDiscount, PurchaseOrderAttribute>
			, IPurchaseOrderWorkflow
	{
		#region Workflows
		private IAssociateNotesWorkflow<IPurchaseOrderModel, IPurchaseOrder>	AssociateNotesWorkflow	{ get; }
		private IAssociatePurchaseOrderAttributes								AssociatePurchaseOrderAttributes	{ get; }
		private ICartWorkflow													CartWorkflow			{ get; }
		#endregion

		/// <summary>
		/// Resolves the three collaborators from the container rather than taking them as
		/// arguments.
		/// </summary>
		public PurchaseOrderWorkflow()
		{
			AssociateNotesWorkflow	= RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IPurchaseOrderModel, IPurchaseOrder>>();
			AssociatePurchaseOrderAttributes	= RegistryLoader.ContainerInstance.GetInstance<IAssociatePurchaseOrderAttributes>();
			CartWorkflow			= RegistryLoader.ContainerInstance.GetInstance<ICartWorkflow>();
		}

		public PurchaseOrderWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<IPurchaseOrderModel, IPurchaseOrder> associateNotesWorkflow, IAssociatePurchaseOrderAttributes associatePurchaseOrderAttributes, ICartWorkflow cartWorkflow)
			: base(context)
		{
			AssociateNotesWorkflow	= associateNotesWorkflow;
			AssociatePurchaseOrderAttributes	= associatePurchaseOrderAttributes;
			CartWorkflow			= cartWorkflow;
		}

		/// <summary>
		/// Same as the three-argument constructor, but hands a second context to the base class as
		/// well.
		/// </summary>
		public PurchaseOrderWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<IPurchaseOrderModel, IPurchaseOrder> associateNotesWorkflow, IAssociatePurchaseOrderAttributes associatePurchaseOrderAttributes, ICartWorkflow cartWorkflow)
			: base(context, altContext)
		{
			AssociateNotesWorkflow	= associateNotesWorkflow;
			AssociatePurchaseOrderAttributes	= associatePurchaseOrderAttributes;
			CartWorkflow			= cartWorkflow;
		}

		protected override IDbSet<PurchaseOrder> GetDbSet()
		{
			return EntityContext.PurchaseOrders;
		}

		protected override IDbSet<PurchaseOrderStatus> GetStatusesDbSet()
		{
			return EntityContext.PurchaseOrderStatuses;
		}

		protected override IDbSet<PurchaseOrderType> GetTypesDbSet()
		{
			return EntityContext.PurchaseOrderTypes;
		}

		public override Func<PurchaseOrder, IPurchaseOrderModel> MapFromConcreteFull => BaseModelMapper.MapPurchaseOrderModelFromEntityFull;
		public override Func<PurchaseOrder, IPurchaseOrderModel> MapFromConcreteLite => BaseModelMapper.MapPurchaseOrderModelFromEntityLite;
		public override Func<PurchaseOrder, IPurchaseOrderModel> MapFromConcreteList => BaseModelMapper.MapPurchaseOrderModelFromEntityList;
		public override Func<PurchaseOrderItem, ISalesItemBaseModel> MapSalesItemFromConcrete => BaseModelMapper.MapPurchaseOrderItemModelFromEntityLite;

		/// <summary>
		/// Each filter is applied in turn to the query the previous one returned, so a result must
		/// satisfy all of them.
		/// </summary>
		protected override IQueryable<PurchaseOrder> FilterQueryByModelExtension(IQueryable<PurchaseOrder> query, IPurchaseOrderSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel(search)
				.FilterByNullableHaveAStatusSearchModel(search)
				.FilterSalesCollectionsByDates(search.MinDate, search.MaxDate)

				// Purchase Order Search Terms
				.FilterPurchaseOrdersByVendorID(search.VendorID);
		}

		/// <summary>
		/// The base assignment runs first. The totals are then copied one by one from model.Totals,
		/// and finally the items, attributes and notes are attached using the same timestamp.
		/// </summary>
		protected override void AssignAdditionalProperties(IPurchaseOrder entity, IPurchaseOrderModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			// Additional properties
			entity.EstimatedReceiptDate			= model.EstimatedReceiptDate;
			entity.SubtotalItems				= model.Totals.SubTotal;
			entity.SubtotalShipping				= model.Totals.Shipping;
			entity.SubtotalHandling				= model.Totals.Handling;
			entity.SubtotalFees					= model.Totals.Fees;
			entity.SubtotalDiscounts			= model.Totals.Discounts;
			entity.SubtotalTaxes				= model.Totals.Tax;
			entity.Total						= model.Totals.Total;
			entity.DueDate						= model.DueDate;
			entity.ReleaseDate					= model.ReleaseDate;
			entity.ActualReceiptDate			= model.ActualReceiptDate;
			entity.InventoryLocationID			= model.InventoryLocationID;
			entity.VendorID						= model.VendorID;
			entity.FreeOnBoardID				= model.FreeOnBoardID;
			RelateStatus(model.StatusID, model.Status, entity, timestamp);

			// Sales items
			AssociateSalesItems(entity, model, timestamp);

			// Associated objects
			AssociatePurchaseOrderAttributes.AssociateObjects(entity, model, timestamp);
			AssociateNotesWorkflow.AssociateObjects(entity, model, timestamp);
		}


		/// <summary>
		/// Replaces the order's items rather than merging them. Every currently active row is
		/// marked inactive and a fresh row is added for each model item. The changes are only
		/// tracked here and are written whenever the context is next saved.
		/// </summary>
		private void AssociateSalesItems(IPurchaseOrder entity, ISalesCollectionBaseModel model, DateTime timestamp)
		{
			var itemsList = EntityContext.PurchaseOrderItems.FilterByActive()
				.FilterSalesItemsByMasterID(entity.ID)
				.ToList();

			foreach (var item in itemsList)
			{
				item.Active = false;
			}

			// The early return comes after the deactivation loop. An empty model list therefore
			// leaves the order with no active items.
			if (!model.SalesItems.Any())
			{
				// for efficiency, we only persist changes to the model if there are entries in it.
				return;
			}

			foreach (var item in model.SalesItems)
			{
				// New rows take only the fields listed here. StatusID, Name, Sku and the other
				// item fields are not copied from the model.
				entity.SalesItems.Add(new PurchaseOrderItem
				{
					VendorProductID = item.VendorProductID,
					ProductID = item.ProductID,
					Quantity = item.Quantity,
					CreatedDate = timestamp,
					UnitCorePrice = item.UnitCorePrice,
					UnitSoldPrice = item.UnitSoldPrice,
					EstimatedArrival = item.EstimatedArrival,
					DateReceived = item.DateReceived,
					Active = true
				});
			}
		}

		/// <summary>
		/// Convert the cart items to Purchase Orders and remove from the cart.
		/// </summary>
		/// <param name="cartId">The cart identifier.</param>
		/// <param name="vendors">The vendors.</param>
		public void Checkout(int cartId, List<int> vendors = null)
		{
			// A null vendors list processes every vendor group. A non-null list skips any group
			// whose vendor ID is absent.
			var cartModel = CartWorkflow.Get(cartId);
			var vendorGroup = SeparateItemsByVendor(cartModel.SalesItems);

			// One timestamp is shared by every order created and every cart row removed in this
			// checkout.
			var timestamp = DateExtensions.GenDateTime;

			foreach (var group in vendorGroup)
			{
				if (vendors != null && !vendors.Contains(group.Key)) continue;

				var purchaseOrderModel = ConvertToPurchaseOrder(group.Key, group.Value, timestamp);
				if (purchaseOrderModel == null) continue;
				// A purchase order requires both contacts: the cart's
				purchaseOrderModel.BillingContactID = cartModel.BillingContactID;
				purchaseOrderModel.ShippingContactID = cartModel.ShippingContactID;

				// The group's cart rows are deactivated before the order is created from the same
				// items.
				RemoveFromCart(group.Value, timestamp);

				Create(purchaseOrderModel);
			}
		}

		/// <summary>
		/// Receives the vendor product.
		/// </summary>
		/// <param name="vendorProductID">The vendor product identifier.</param>
		/// <param name="quantity">The new quantity.</param>
		/// <param name="purchaseOrderIDs">The purchase order ids.</param>
		public void ReceivedVendorProduct(int vendorProductID, decimal quantity, ICollection<int> purchaseOrderIDs = null)
		{
			decimal newQty = quantity;
			var timeNow = DateExtensions.GenDateTime;
			// Yields one order per matching item row, newest row first. An order holding several
			// such rows can therefore come up more than once.
			var orders = GetOpenPurchaseOrders(vendorProductID, purchaseOrderIDs);

			foreach (var order in orders)
			{
				var vendorProductItems = order.SalesItems
					.Where(x => x.Active &&
								x.VendorProductID == vendorProductID)
					.OrderBy(q => q.ID);

				// The active line with the lowest ID is treated as the ordered line. First throws
				// InvalidOperationException if the order has no active item for this vendor
				// product.
				var orderFromOpenPO = vendorProductItems.First();

				// Rows with StatusID 3 are the receipt rows that RegisterPurchaseOrderItemReceived
				// adds. Their sum is what has already arrived against this line.
				var alreadyReceivedQty = vendorProductItems.Where(q => q.Active &&
																	   q.StatusID == 3)
					.Sum(x => x.Quantity);

				// Example: ordered 10, already received 4, so 6 are still open. Receiving 8 closes
				// the line, records 6 and carries 2 to the next order. Receiving 5 records 5 and
				// leaves the line open.
				var openOrderQty = orderFromOpenPO.Quantity - alreadyReceivedQty;

				// treat as a closed order
				if (openOrderQty <= 0)
				{
					orderFromOpenPO.StatusID = 2;
					orderFromOpenPO.UpdatedDate = timeNow;
				}
				else if (newQty >= openOrderQty)
				{
					orderFromOpenPO.StatusID = 2;
					orderFromOpenPO.UpdatedDate = timeNow;
					newQty -= openOrderQty;
					RegisterPurchaseOrderItemReceived(orderFromOpenPO, openOrderQty);
				}
				else
				{
					RegisterPurchaseOrderItemReceived(orderFromOpenPO, newQty);
					newQty = 0;
				}

				// Stops as soon as the quantity is used up. Any quantity left after the last open
				// order is not recorded anywhere.
				if (newQty <= 0) break;
			}

			// A single save writes both the line status changes and the new receipt rows.
			EntityContext.SaveChanges();
		}

		/// <summary>
		/// Adds a receipt row that copies the original line's product, price and descriptive
		/// fields. UpdatedDate is only set when the caller closed the line. After a partial
		/// receipt, CreatedDate therefore falls back to the current time and DateReceived may be
		/// null.
		/// </summary>
		private void RegisterPurchaseOrderItemReceived(IPurchaseOrderItem original, decimal quantityReceived)
		{
			var data = EntityContext.PurchaseOrderItems;
			
			var newReceivedItem = new PurchaseOrderItem()
			{
				Active = true,
				Quantity = quantityReceived,
				StatusID = 3,
				CreatedDate = original.UpdatedDate ?? DateExtensions.GenDateTime,
				CustomKey = original.CustomKey,
				
				UnitSoldPrice = original.UnitSoldPrice,
				
				EstimatedArrival = original.EstimatedArrival,
				DateReceived = original.UpdatedDate,
				
				ProductID = original.ProductID,
				MasterID = original.MasterID,
				
				Name = original.Name,
				Description = original.Description,

				QuantityBackOrdered = 0,
				Sku = original.Sku,
				UnitCorePrice = original.UnitCorePrice,
				UnitOfMeasure = original.UnitOfMeasure,
				VendorProductID = original.VendorProductID
			};
			data.Add(newReceivedItem);
		}

		/// <summary>
		/// Filters item rows by vendor product and by a master status other than 2. An empty ID
		/// collection is treated like null, meaning no restriction. Sorting happens in the
		/// database, and each row's Master is read after AsEnumerable.
		/// </summary>
		private IEnumerable<PurchaseOrder> GetOpenPurchaseOrders(int vendorProductID, ICollection<int> purchaseOrderIDs)
		{
			var poItemRows = EntityContext.PurchaseOrderItems
				.Where(search => search.VendorProductID == vendorProductID &&
								 search.Master.StatusID != 2);

			if (purchaseOrderIDs != null && purchaseOrderIDs.Any())
			{
				poItemRows = poItemRows.Where(v => purchaseOrderIDs.Contains(v.Master.ID));
			}

			return poItemRows.OrderByDescending(ord => ord.CreatedDate)
				.AsEnumerable()
				.Select(po => po.Master);
		}


		#region Ordering Process Helpers

		/// <summary>
		/// Separates cart/salesitem models by vendor id.
		/// Excludes
		/// 1) Inactive cart items
		/// 2) Non-Cart status cart items.
		/// 3) Cart Items with NULL vendor ids.
		/// </summary>
		/// <param name="collection">Enumerable of ISalesItemBaseModels</param>
		/// <returns>
		/// Key: Vendor ID
		/// Value: Enumerable of ISalesItemBaseModels
		/// </returns>
		private Dictionary<int, List<ISalesItemBaseModel>> SeparateItemsByVendor(IEnumerable<ISalesItemBaseModel> collection)
		{
			// Only active items that have a vendor product and StatusID 1 are grouped. Each of
			// them costs one vendor lookup query.
			var toReturn = new Dictionary<int, List<ISalesItemBaseModel>>();
			foreach (var item in collection.Where(x => x.Active
				&& x.VendorProductID != null
				&& x.StatusID == 1)) // Cart
			{
				List<ISalesItemBaseModel> listForVendor;
				// First throws if the referenced vendor product row does not exist.
				var vendorID = EntityContext.VendorProducts.Where(v => v.ID == item.VendorProductID).Select(v => v.VendorID).First();
				if (!toReturn.TryGetValue(vendorID, out listForVendor))
				{
					toReturn[vendorID] = listForVendor = new List<ISalesItemBaseModel>();
				}

				listForVendor.Add(item);
			}
			return toReturn;
		}

		private void RemoveFromCart(IEnumerable<ISalesItemBaseModel> salesItems, DateTime timestamp)
		{
			// Each model item is matched to its cart row by ID, and IDs with no row are skipped.
			// The changes are only tracked here and are persisted by a later save.
			foreach (var cartItem in salesItems
				.Select(ci => EntityContext.CartItems.FirstOrDefault(x => x.ID == ci.ID))
				.Where(ci => ci != null))
			{
				cartItem.Active = false;
				cartItem.UpdatedDate = timestamp;
				cartItem.StatusID = 3;
			}
		}

		/// <summary>
		/// The total is the sum of UnitCorePrice × Quantity, for example 2 × 5.00 + 1 × 3.00 =
		/// 13.00. It fills both Total and SubTotal, while shipping, fees and tax stay at their
		/// defaults. The Cast throws InvalidCastException if any item is not a SalesItemBaseModel.
		/// </summary>
		private static IPurchaseOrderModel ConvertToPurchaseOrder(int vendorID, List<ISalesItemBaseModel> salesItems, DateTime timestamp)
		{
			var total = salesItems.Sum(x => x.UnitCorePrice * x.Quantity);
			var purcaseOrderModel = new PurchaseOrderModel
			{
				Active = true,
				CreatedDate = timestamp,
				SalesItems = salesItems.Cast<SalesItemBaseModel>().ToList(),
				Totals = new CartTotals
				{
					Total = total,
					SubTotal = total
				},
				VendorID = vendorID
			};
			return purcaseOrderModel;
		}

		#endregion // Ordering Process Helpers
	}
}
