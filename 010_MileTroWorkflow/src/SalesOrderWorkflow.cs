/*
 * Manages sales orders held in the shared EntityContext. It loads an order as a model with
 * variant-adjusted SKUs and names plus download file names, creates an order from a checkout cart,
 * rebuilds an order's items and associations on update, and splits an order into two child orders
 * by item status. Checkout creation saves the order before its items so the generated order ID can
 * be written into each item, then saves again after attributes and notes. Collaborating workflows
 * come either from the registry container or from constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class SalesOrderWorkflow : WorkflowForSalesCollectionBases<ISalesOrderModel, ISalesOrderSearchModel, ISalesOrder, SalesOrder, SalesOrderStatus, SalesOrderType, ISalesOrderItem, SalesOrderItem, SalesOrderItemStatus, AppliedSalesOrderDiscount, SalesOrderAttribute>, ISalesOrderWorkflow
	{
		/// <summary>
		/// The six collaborator properties are get-only and are set once, in whichever constructor
		/// runs.
		/// </summary>
		private IProductWorkflow ProductWorkflow { get; }
		private ICartWorkflow CartWorkflow { get; }
		private ICartItemWorkflow CartItemWorkflow { get; }
		private IAssociateSalesOrderAttributes AssociateSalesOrderAttributesWorkflow { get; }
		private IAssociateNotesWorkflow<ISalesOrderModel, ISalesOrder> AssociateNotesWorkflow { get; }
		private IAssociateSalesOrderChildrenWorkflow AssociateSalesOrderChildrenWorkflow { get; }

		/// <summary>
		/// Resolves every collaborator from RegistryLoader's container and passes no context to the
		/// base constructor.
		/// </summary>
		public SalesOrderWorkflow()
		{
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<ISalesOrderModel, ISalesOrder>>();
			AssociateSalesOrderAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateSalesOrderAttributes>();
			AssociateSalesOrderChildrenWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateSalesOrderChildrenWorkflow>();
			CartItemWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICartItemWorkflow>();
			CartWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICartWorkflow>();
			ProductWorkflow = RegistryLoader.ContainerInstance.GetInstance<IProductWorkflow>();
		}

		/// <summary>
		/// Takes the context and every collaborator explicitly, so callers can supply their own
		/// implementations.
		/// </summary>
		public SalesOrderWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<ISalesOrderModel, ISalesOrder> associateNotesWorkflow, IAssociateSalesOrderAttributes associateSalesOrderAttributesWorkflow, IAssociateSalesOrderChildrenWorkflow associateSalesOrderChildrenWorkflow, ICartItemWorkflow cartItemWorkflow, ICartWorkflow cartWorkflow, IProductWorkflow productWorkflow) : base(context)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesOrderAttributesWorkflow = associateSalesOrderAttributesWorkflow;
			AssociateSalesOrderChildrenWorkflow = associateSalesOrderChildrenWorkflow;
			CartItemWorkflow = cartItemWorkflow;
			CartWorkflow = cartWorkflow;
			ProductWorkflow = productWorkflow;
		}

		/// <summary>
		/// Same as the previous constructor, but also hands a second context to the base
		/// constructor.
		/// </summary>
		public SalesOrderWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<ISalesOrderModel, ISalesOrder> associateNotesWorkflow, IAssociateSalesOrderAttributes associateSalesOrderAttributesWorkflow, IAssociateSalesOrderChildrenWorkflow associateSalesOrderChildrenWorkflow, ICartItemWorkflow cartItemWorkflow, ICartWorkflow cartWorkflow, IProductWorkflow productWorkflow) : base(context, altContext)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesOrderAttributesWorkflow = associateSalesOrderAttributesWorkflow;
			AssociateSalesOrderChildrenWorkflow = associateSalesOrderChildrenWorkflow;
			CartItemWorkflow = cartItemWorkflow;
			CartWorkflow = cartWorkflow;
			ProductWorkflow = productWorkflow;
		}

		/// <summary>
		/// Points the base class at the sales order, status and type sets of the current
		/// EntityContext.
		/// </summary>
		protected override IDbSet<SalesOrder> GetDbSet()
		{
			return EntityContext.SalesOrders;
		}

		protected override IDbSet<SalesOrderStatus> GetStatusesDbSet()
		{
			return EntityContext.SalesOrderStatuses;
		}

		protected override IDbSet<SalesOrderType> GetTypesDbSet()
		{
			return EntityContext.SalesOrderTypes;
		}

		/// <summary>
		/// These delegates set how a SalesOrder entity becomes a model at full, lite and list
		/// detail; MapSalesItemFromConcrete is also used when splitting, to price the child orders'
		/// items.
		/// </summary>
		public override Func<SalesOrder, ISalesOrderModel> MapFromConcreteFull => BaseModelMapper.MapSalesOrderModelFromEntityFull;

		public override Func<SalesOrder, ISalesOrderModel> MapFromConcreteLite => BaseModelMapper.MapSalesOrderModelFromEntityLite;

		public override Func<SalesOrder, ISalesOrderModel> MapFromConcreteList => BaseModelMapper.MapSalesOrderModelFromEntityList;

		public override Func<SalesOrderItem, ISalesItemBaseModel> MapSalesItemFromConcrete => BaseModelMapper.MapSalesOrderItemModelFromEntityLite;

		/// <summary>
		/// Loads the first order that matches the optional ID and custom key, with its items and
		/// their statuses included, and returns null when nothing matches. Each item is then
		/// enriched by extra product queries, one or two per item.
		/// </summary>
		private ISalesOrderModel Get(int? id, string key)
		{
			var salesOrder = EntityContext.SalesOrders.Include(x => x.SalesItems).Include(x => x.SalesItems.Select(y => y.Status)).FilterByID(id).FilterByCustomKey(key).Select(BaseModelMapper.MapSalesOrderOld).FirstOrDefault();
			if (salesOrder == null) return null;

			// Merge the Sku and Names
			if (salesOrder.SalesItems != null)
			{
				// Only items with at least one variant product ID are rewritten.
				foreach (var soi in salesOrder.SalesItems.Where(si => si.VariantIDs != null && si.VariantIDs.Any()))
				{
					// The IDs are copied to an array so the Contains filter can run as a database
					// query.
					var variantProductIDs = soi.VariantIDs.ToArray();
					// Loads the name, key and type name of each variant product. The names are
					// appended to the item name: for example, "Tee" with variants "Red" and
					// "Large" becomes "Tee - Red, Large".
					var getVariants = EntityContext.Products.Where(p => variantProductIDs.Contains(p.ID)).Select(p => new { p.Name, p.CustomKey, ProductTypeName = p.Type.Name }).ToList();

					// The SKU starts from the product key, and each placeholder is replaced by the
					// variant's custom key. For example, key "TEE-{Color}" with a variant of type
					// "Color" and key "RED" becomes "TEE-RED". Placeholders with no matching
					// variant stay as they are.
					soi.Sku = soi.ProductKey;
					foreach (var v in getVariants)
					{
						// The doubled braces in the interpolated string are literal, so the search
						// text is the type name wrapped in single braces.
						soi.Sku = soi.Sku.Replace($"{{{v.ProductTypeName}}}", v.CustomKey);
					}

					// set the new productname
					soi.ProductName = $"{soi.ProductName} - {string.Join(", ", getVariants.Select(v => v.Name).ToList())}";
				}
			}


			// Process the Downloads
			foreach (var soi in salesOrder.SalesItems.EmptyIfNull())
			{
				// Collects the file names of the item's product files, skipping files with no File
				// or no file name. An item whose product has no files gets an empty list rather
				// than null.
				var getDownloadables = EntityContext.Products.Where(p => p.ProductFiles.Any()).Where(p => p.ID == soi.ProductID).Select(p => new { p.ProductFiles }).Select(dc => dc.ProductFiles).SelectMany(pf => pf).Where(pf => pf.File != null && pf.File.FileName != null).Select(pf => pf.File.FileName).ToList();
				soi.ProductDownloads = getDownloadables;
			}


			return salesOrder;
		}

		/// <summary>
		/// Applies the base filters, then the type filter, the status filter, the search's MinDate
		/// to MaxDate range and the sales-order search filters, in that order.
		/// </summary>
		protected override IQueryable<SalesOrder> FilterQueryByModelExtension(IQueryable<SalesOrder> query, ISalesOrderSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search).FilterByNullableHaveATypeSearchModel(search).FilterByNullableHaveAStatusSearchModel(search).FilterSalesCollectionsByDates(search.MinDate, search.MaxDate).FilterSalesOrderBySearchModel(search);
		}

		/// <summary>
		/// Returns active orders that match the search, newest CreatedDate first. ToList runs the
		/// query before mapping, so MapLiteSalesOrderOld runs in memory.
		/// </summary>
		public List<ISalesOrderModel> SearchForConnect(ISalesOrderSearchModel search)
		{
			return EntityContext.SalesOrders.FilterByActive().FilterSalesOrderBySearchModel(search).OrderByDescending(so => so.CreatedDate).ToList().Select(BaseModelMapper.MapLiteSalesOrderOld).ToList();
		}

		public ISalesOrderModel CreateViaCheckoutProcess(ICheckoutModel checkout, string accountPricePointKey, IUserModel user, string paymentTransID, ITaxProvider taxProvider, bool isTaxable)
		{
			// A single timestamp is reused for the order, its items, attributes and notes, so they
			// all share one creation time.
			var timestamp = DateExtensions.GenDateTime;

			var cart = CartWorkflow.Get(checkout.CartID, accountPricePointKey, "Cart", taxProvider, isTaxable);
			var discountFactory = new DiscountFactory(EntityContext, cart);
			// Discounts are resolved before totals are taken, so the order's subtotal and discount
			// fields reflect the applied discounts. GetCartLineItems is read again below to price
			// the order-level discounts.
			discountFactory.ResolveCurrentDiscounts();
			cart.Totals = discountFactory.GetCartTotals(cart.Totals);

			var billing = BaseModelMapper.CreateEntity(checkout.Billing, timestamp);
			billing.TypeID = 2;

			// When IsSameAsBilling is set, both navigation properties point at one contact entity,
			// so only one contact is inserted.
			var shipping = checkout.IsSameAsBilling ? billing : BaseModelMapper.CreateEntity(checkout.Shipping, timestamp);
			// The reference check stops the shared contact's TypeID from being changed from 2 to 3
			// when billing and shipping are the same object.
			if (shipping != billing) shipping.TypeID = 3;

			// BalanceDue starts at zero, and TrackingNumber holds the payment transaction ID
			// passed in.
			var salesOrder = new SalesOrder()
			{
				StatusID = 1,
				BillingContact = billing,
				ShippingContact = shipping,
				PurchaseOrderNumber = checkout.PurchaseOrder,
				SubtotalItems = cart.Totals.SubTotal,
				SubtotalFees = cart.Totals.Fees,
				SubtotalShipping = cart.Totals.Shipping,
				SubtotalHandling = cart.Totals.Handling,
				SubtotalTaxes = cart.Totals.Tax,
				SubtotalDiscounts = cart.Totals.Discounts,
				Total = cart.Totals.Total,
				BalanceDue = 0,
				CreatedDate = timestamp,
				Active = true,
				UserID = user.ID,
				AccountKey = user.AccountKey,

				TrackingNumber = paymentTransID,
			};

			RelateStatus(null, new StatusModel() { Name = "Submitted" }, salesOrder, timestamp);
			RelateType(null, new TypeModel() { Name = "Web" }, salesOrder, timestamp);
			// Order-level discounts are attached before the save, so they are inserted together
			// with the order.
			salesOrder.Discounts = AddOrderLevelDiscounts(cart, discountFactory.GetCartLineItems().ToList(), salesOrder);

			EntityContext.SalesOrders.Add(salesOrder);
			// This save must come before the item loop, because each item's MasterID is read from
			// salesOrder.ID, which Entity Framework fills in only after the insert.
			SavePrimaryUnitOfWork();

			// Looked up once for all items; if no active status named "Processing" exists, the
			// items get StatusID 0.
			var processingStatus = EntityContext.SalesOrderItemStatuses.FirstOrDefault(s => s.Active && s.Name == "Processing");

			foreach (var cartItem in cart.SalesItems)
			{
				var soi = new SalesOrderItem()
				{
					Active = true,
					CreatedDate = timestamp,
					UpdatedDate = timestamp,
					StatusID = processingStatus?.ID ?? 0,
					MasterID = salesOrder.ID,
					ProductID = cartItem.ProductID,
					Name = cartItem.ProductName,
					TrackingNumber = string.Empty,
					Sku = cartItem.ProductKey,
					Quantity = cartItem.Quantity,

					UnitCorePrice = cartItem.UnitCorePrice,
					UnitSoldPrice = cartItem.UnitCorePrice, // sold price might be the same as core price because we haven't determined shipping yet
					ShippingCarrierMethodName = cart.ShipOption?.Name,
					UnitOfMeasure = cartItem.UnitOfMeasure,
				};

				// Relate the Variations
				if (cartItem.VariantIDs != null)
				{
					// Each variant product ID becomes its own variation row, stamped with the
					// shared timestamp.
					foreach (var variationID in cartItem.VariantIDs)
					{
						soi.Variations.Add(new SalesOrderItemVariation()
						{
							ProductID = variationID,
							CreatedDate = timestamp,
							Active = true,
						});
					}
				}

				// Relate the Attributes
				if (cartItem.Attributes != null && cartItem.Attributes.Any())
				{
					// The collection is created only if the entity left it null. ID, key, flags
					// and dates are copied from the cart attribute, and a null ID becomes 0.
					if (soi.Attributes == null) soi.Attributes = new HashSet<SalesOrderItemAttribute>();
					foreach (var att in cartItem.Attributes)
					{
						var attribute = new SalesOrderItemAttribute()
						{
							ID = att.ID ?? 0,
							CustomKey = att.CustomKey,
							Active = att.Active,
							CreatedDate = att.CreatedDate,
							UpdatedDate = att.UpdatedDate,
							Value = att.Value,
							AttributeID = att.AttributeID,
						};
						soi.Attributes.Add(attribute);
					}
				}

				EntityContext.SalesOrderItems.Add(soi);
				// Each item is saved on its own, and only then is its cart line deactivated, so an
				// exception in this save leaves that cart line active. cartItem.ID must have a
				// value, because Value throws on a null nullable.
				SavePrimaryUnitOfWork();

				// We now need to deactivate the existing item in the cart
				CartItemWorkflow.Deactivate(cartItem.ID.Value);
			}

			// A throwaway model carries only the cart's attributes into the association workflows.
			// Cast throws if any cart attribute is not an AttributeModel, and a null attribute
			// list leaves Attributes null.
			var salesOrderModel = new SalesOrderModel() { Attributes = cart.Attributes?.Cast<AttributeModel>().ToList() };
			AssociateSalesOrderAttributesWorkflow.AssociateObjects(salesOrder, salesOrderModel, timestamp);
			AssociateNotesWorkflow.AssociateObjects(salesOrder, salesOrderModel, timestamp);
			// Non-blank special instructions are stored as a note of TypeID 3, credited to the
			// checkout user; text that is only whitespace is ignored.
			if (!string.IsNullOrWhiteSpace(checkout.SpecialInstructions))
			{
				salesOrder.Notes.Add(new Note() { Active = true, CreatedDate = timestamp, TypeID = 3, CreatedByUserID = user.ID, Note1 = checkout.SpecialInstructions });
			}

			// Writes the attributes, notes and other pending changes; the order is then reloaded
			// by its new ID, so the returned model reflects the stored data.
			SavePrimaryUnitOfWork();

			// Get this new sales order and return it
			var newSalesOrder = Get(salesOrder.ID);

			return newSalesOrder;
		}

		/// <summary>
		/// Builds one applied discount per cart discount, linked to the order through Master.
		/// DiscountTotal is the ExtendedPrice of the cart line item whose ID equals the discount
		/// ID, or zero when none matches: discount 7 with line item 7 priced 5.00 yields 5.00.
		/// Every cart discount must have an ID, because ID.Value is read.
		/// </summary>
		private static List<AppliedSalesOrderDiscount> AddOrderLevelDiscounts(ISalesCollectionBaseModel cart, List<ISalesItemBaseModel> cartDiscountItems, SalesOrder salesOrder)
		{
			var list = new List<AppliedSalesOrderDiscount>();
			foreach (var discountModel in cart.Discounts)
			{
				var discount = new AppliedSalesOrderDiscount()
				{
					DiscountID = discountModel.ID.Value,
					Active = true,
					CreatedDate = DateExtensions.GenDateTime,
					UpdatedDate = DateExtensions.GenDateTime,
					CustomKey = discountModel.CustomKey,
					Master = salesOrder,
					DiscountTotal = cartDiscountItems.FirstOrDefault(x => x.ID == discountModel.ID.Value)?.ExtendedPrice ?? decimal.Zero
				};
				list.Add(discount);
			}

			return list;
		}

		/// <summary>
		/// Runs the base assignment first, then copies four fields from the model and rebuilds the
		/// items. Last, the attribute, note and children workflows sync their collections, in that
		/// order.
		/// </summary>
		protected override void AssignAdditionalProperties(ISalesOrder entity, ISalesOrderModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			// UpdatedDate comes from the model, not from timestamp.
			entity.UpdatedDate = model.UpdatedDate;
			entity.BalanceDue = model.BalanceDue;
			entity.PurchaseOrderNumber = model.PurchaseOrderNumber;
			entity.TrackingNumber = model.TrackingNumber;

			AssociateSalesItems(model, entity, timestamp);

			AssociateSalesOrderAttributesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateNotesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateSalesOrderChildrenWorkflow.AssociateObjects(entity, model, timestamp);
		}

		/// <summary>
		/// Every existing item is marked inactive and kept, and new items are added from the model.
		/// If model.SalesItems is null, the order is left with only inactive items.
		/// </summary>
		private void AssociateSalesItems(ISalesCollectionBaseModel model, ISalesOrder entity, DateTime timestamp)
		{
			foreach (var item in entity.SalesItems)
			{
				item.UpdatedDate = timestamp;
				item.Active = false;
			}

			if (model.SalesItems == null) return;

			foreach (var item in model.SalesItems)
			{
				// Items without a product key are dropped.
				if (item.ProductKey == null) continue;

				// Relate the product
				var product = EntityContext.Products.FilterByID(item.ProductID).FilterByCustomKey(item.ProductKey.Trim()).FirstOrDefault();
				// When no product matches the ID and the trimmed key, a legacy product is created
				// from the untrimmed key and looked up again; if it still cannot be found, the
				// item is skipped. The product only gates the item, because the new item's
				// ProductID is copied from the model.
				if (product == null)
				{
					var productID = ProductWorkflow.CreateLegacyProductWithKey(item.ProductKey, item.ProductName);

					product = EntityContext.Products.FilterByID(productID).FirstOrDefault();
					if (product == null) continue;
				}

				// An active "Processing" status is the default for model items that have no
				// positive StatusID.
				var processingStatus = EntityContext.SalesOrderItemStatuses.FilterByActive().FilterByName("Processing", true).FirstOrDefault();

				entity.SalesItems.Add(ConvertToSalesOrderItem(model.CustomKey, timestamp, item, processingStatus?.ID));
			}
		}

		// ReSharper disable once FunctionComplexityOverflow
		private static SalesOrderItem ConvertToSalesOrderItem(string masterKey, DateTime timestamp, ISalesItemBaseModel model, int? statusID)
		{
			// StatusID keeps a positive model status and otherwise uses statusID or 0: model 5
			// gives 5, while model null with statusID 2 gives 2. CustomKey joins the order key and
			// the SKU with a pipe, so "SO9" and "AB-1" give "SO9|AB-1". Only active attributes,
			// shipments and discounts are copied, and a null shipment or discount ID becomes 1.
			var entity = new SalesOrderItem
			{
				StatusID = (model.StatusID > 0 ? model.StatusID : null) ?? statusID.GetValueOrDefault(),
				ProductID = model.ProductID,
				Name = model.ProductName,
				Quantity = model.Quantity,
				TrackingNumber = model.TrackingNumber,
				CreatedDate = timestamp,
				Active = true,
				CustomKey = masterKey + "|" + model.Sku,
				UnitCorePrice = model.UnitCorePrice,
				UnitSoldPrice = model.UnitSoldPrice,
				Sku = model.Sku,
				UnitOfMeasure = model.UnitOfMeasure,
				ShippingCarrierName = model.ShippingCarrierName,
				ShippingCarrierMethodName = model.ShippingCarrierMethodName,
				Description = model.ProductDescription,
				QuantityBackOrdered = model.QuantityBackOrdered,
				UserID = model.UserID,
				Variations = model.VariantIDs?.Select(x => new SalesOrderItemVariation() { CreatedDate = timestamp, Active = true, ProductID = x }).ToList(),
				Attributes = model.Attributes?.Where(x => x.Active).Select(x => new SalesOrderItemAttribute() { CreatedDate = timestamp, Active = true, CustomKey = x.CustomKey, AttributeID = x.AttributeID, Value = x.Value }).ToList(),
				Shipments = model.Shipments?.Where(x => x.Active).Select(x => new SalesOrderItemShipment() { CreatedDate = timestamp, Active = true, CustomKey = x.CustomKey, ShipmentID = x.ID ?? 1, }).ToList(),
				Discounts = model.Discounts?.Where(x => x.Active).Select(x => new AppliedSalesOrderItemDiscount() { CreatedDate = timestamp, Active = true, CustomKey = x.CustomKey, DiscountID = x.ID ?? 1 }).ToList()
			};

			return entity;
		}

		/// <summary>
		/// Splits an order into two new children: ".1" receives "Processing" items and ".2"
		/// receives "Back Ordered" items, while the originals stay on the parent with the "Split
		/// Off" status. The method reports failures through the result's messages.
		/// </summary>
		public ISplitSalesOrderResult SplitSalesOrderIntoSubOrdersBasedOnItemStatuses(int id)
		{
			var entity = GetEntity(id);

			SplitSalesOrderResult result;
			// On failure, ValidateSplitCapable has already filled result with Succeeded false and
			// one message.
			if (!ValidateSplitCapable(entity, out result))
			{
				return result;
			}

			var timeStamp = DateExtensions.GenDateTime;


			// Both children are built before any item is moved, so ProcessItems can route each
			// item to either one.
			var subOrderForAvailable = CreateChildOrder(id, entity, timeStamp, ".1");
			var subOrderForBackOrdered = CreateChildOrder(id, entity, timeStamp, ".2");

			// An item with any other status ends the split here, before anything is saved.
			if (!ProcessItems(entity, subOrderForAvailable, subOrderForBackOrdered, timeStamp, out result)) return result;

			// After ProcessItems succeeds, result is null, so a fresh result with an empty message
			// list is created.
			if (result == null) result = new SplitSalesOrderResult() { Messages = new List<string>() };
			// A split with nothing back-ordered is refused, and the method returns without saving.
			if (!subOrderForBackOrdered.SalesItems.Any())
			{
				result.Messages.Add("ERROR! There were no items to be back ordered, cannot split");
				return result;
			}

			foreach (var child in new[] { subOrderForAvailable, subOrderForBackOrdered })
			{
				// SubtotalItems and Total are both set to the sum of the mapped items'
				// ExtendedPrice; the children's other subtotals are left unset.
				child.SubtotalItems = child.Total = child.SalesItems.Select(MapSalesItemFromConcrete).Sum(x => x.ExtendedPrice);
			}

			// The children are added to the parent's Children as well as carrying ParentID, so
			// they are saved together with the parent's update.
			entity.Children.Add(subOrderForAvailable);
			entity.Children.Add(subOrderForBackOrdered);

			entity.UpdatedDate = timeStamp;

			result.Succeeded = SavePrimaryUnitOfWork(false);

			return result;
		}

		/// <summary>
		/// Runs these checks in order: the order exists, is active, has more than one active item,
		/// and has no active item whose status is "Completed". The first failed check sets result
		/// with one message; on success, result is null.
		/// </summary>
		private static bool ValidateSplitCapable(SalesOrder entity, out SplitSalesOrderResult result)
		{
			if (entity == null)
			{
				result = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! Could not find the Entity" } };
				return false;
			}

			if (!entity.Active)
			{
				result = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! The Sales Order was not Active, cannot split" } };
				return false;
			}

			if (!entity.SalesItems.Any(x => x.Active))
			{
				result = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! The Sales Order did not have any active items, cannot split" } };
				return false;
			}

			if (entity.SalesItems.Count(x => x.Active) == 1)
			{
				result = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! The Sales Order only had one active line item, cannot split" } };
				return false;
			}

			// Reads the Status navigation of each active item, so Status must be loaded or
			// loadable.
			if (entity.SalesItems.Any(x => x.Active && x.Status.Name == "Completed"))
			{
				result = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! There are sales order items that are already completed on this order" } };
				return false;
			}

			result = null;
			return true;
		}

		/// <summary>
		/// Creates an unsaved child that copies the parent's account, contacts, priority, approval
		/// date, state name, purchase order number and status, with ParentID set to id. The key is
		/// the parent key, or the parent ID when the key is null, plus the subkey: "SO100" gives
		/// "SO100.1", and ID 42 with no key gives "42.1". The type is looked up by name and falls
		/// back to a fixed ID.
		/// </summary>
		private SalesOrder CreateChildOrder(int id, ISalesOrder entity, DateTime timeStamp, string subkey)
		{
			var subOrderForAvailable = new SalesOrder()
			{
				Active = true,
				CustomKey = (entity.CustomKey ?? entity.ID.ToString()) + subkey,
				CreatedDate = timeStamp,
				SalesItems = new HashSet<SalesOrderItem>(),
				AccountKey = entity.AccountKey,
				BillingContactID = entity.BillingContactID,
				ShippingSameAsBilling = entity.ShippingSameAsBilling,
				ShippingContactID = entity.ShippingContactID,
				CustomerPriorityID = entity.CustomerPriorityID,
				OrderApprovedDate = entity.OrderApprovedDate,
				OrderStateName = entity.OrderStateName,
				PurchaseOrderNumber = entity.PurchaseOrderNumber,
				ParentID = id,
				StatusID = entity.StatusID,
				TypeID = EntityContext.SalesOrderTypes.FirstOrDefault(x => x.Name == "Sales Order Child")?.ID ?? 4,
			};

			return subOrderForAvailable;
		}

		// ReSharper disable once FunctionComplexityOverflow
		private bool ProcessItems(ISalesOrder entity, ISalesOrder subOrderForAvailable, ISalesOrder subOrderForBackOrdered, DateTime timeStamp, out SplitSalesOrderResult splitSalesOrderResult)
		{
			// Each active item is cloned into its child before the original gets the "Split Off"
			// status, so the copy keeps the original StatusID.
			foreach (var item in entity.SalesItems.Where(x => x.Active))
			{
				// Items go to the available suborder by default; only "Back Ordered" redirects
				// them.
				var moveToSubOrder = subOrderForAvailable;

				switch (item.Status.Name)
				{
					case "Processing": { break; }
					case "Back Ordered": { moveToSubOrder = subOrderForBackOrdered; break; }
					// Any other status name fails the whole split. Items handled before this one
					// have already been cloned and had their status changed in memory.
					default:
						{
							splitSalesOrderResult = new SplitSalesOrderResult() { Succeeded = false, Messages = new List<string> { "ERROR! Unknown Sales Order Item Status" } };
							return false;
						}
				}

				// Create a copy of the sales order item in the matching sub order
				moveToSubOrder.SalesItems.Add(CloneSalesOrderItem(item, timeStamp));

				// Make the existing item's status SplitOff
				item.StatusID = EntityContext.SalesOrderItemStatuses.FirstOrDefault(x => x.Name == "Split Off")?.ID ?? 3;
				item.UpdatedDate = timeStamp;
			}

			splitSalesOrderResult = null;
			return true;
		}

		/// <summary>
		/// Copies the item's key, prices, quantities, shipping fields, SKU, status and product into
		/// a new unsaved entity with a fresh CreatedDate. Only active variations, attributes,
		/// discounts and shipments are copied, each as a new row; the copy becomes part of a child
		/// order when it is added to that child's SalesItems.
		/// </summary>
		private static SalesOrderItem CloneSalesOrderItem(ISalesOrderItem originalItem, DateTime timeStamp)
		{
			var newItem = new SalesOrderItem()
			{
				Active = true,
				CreatedDate = timeStamp,
				CustomKey = originalItem.CustomKey,
				UpdatedDate = null,
				Name = originalItem.Name,
				Description = originalItem.Description,
				UnitCorePrice = originalItem.UnitCorePrice,
				UnitSoldPrice = originalItem.UnitSoldPrice,
				UnitOfMeasure = originalItem.UnitOfMeasure,
				Quantity = originalItem.Quantity,
				QuantityBackOrdered = originalItem.QuantityBackOrdered,
				ShippingCarrierMethodName = originalItem.ShippingCarrierMethodName,
				ShippingCarrierName = originalItem.ShippingCarrierName,
				Sku = originalItem.Sku,
				TrackingNumber = originalItem.TrackingNumber,
				StatusID = originalItem.StatusID,
				ProductID = originalItem.ProductID,

				Variations = originalItem.Variations?.Where(y => y.Active).Select(y => new SalesOrderItemVariation() { Active = true, CustomKey = y.CustomKey, CreatedDate = timeStamp, UpdatedDate = null, ProductID = y.ProductID }).ToList(),
				Attributes = originalItem.Attributes?.Where(y => y.Active).Select(y => new SalesOrderItemAttribute() { Active = true, CustomKey = y.CustomKey, CreatedDate = timeStamp, UpdatedDate = null, Value = y.Value, AttributeID = y.AttributeID, SortOrder = y.SortOrder }).ToList(),
				Discounts = originalItem.Discounts?.Where(y => y.Active).Select(y => new AppliedSalesOrderItemDiscount() { Active = true, CustomKey = y.CustomKey, CreatedDate = timeStamp, UpdatedDate = null, DiscountID = y.DiscountID, DiscountTotal = y.DiscountTotal }).ToList(),
				Shipments = originalItem.Shipments?.Where(y => y.Active).Select(y => new SalesOrderItemShipment() { Active = true, CustomKey = y.CustomKey, CreatedDate = timeStamp, UpdatedDate = null, ShipmentID = y.ShipmentID }).ToList(),
			};

			return newItem;
		}
	}
}
