/*
 * Manages sales invoices, mostly by building them from sales orders. Create and Update read an
 * order through SalesOrderWorkflow, copy its contacts, totals and items onto an invoice entity,
 * link order notes, save, and then reload the invoice through Get. The private Get projects one
 * invoice into a model. It then makes further calls for contacts, shipping detail and payments,
 * which one query could not easily produce. The remaining overrides give the base class the
 * invoice, status and type sets, the search filters and the mapper delegates it relies on.
 */
namespace MileTro.Workflow
{
	using MoreLinq;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using DataModel;
	using Extensions;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using Models;
	using Searching;

	public class SalesInvoiceWorkflow :
		WorkflowForSalesCollectionBases<
			ISalesInvoiceModel, ISalesInvoiceSearchModel,
			ISalesInvoice, SalesInvoice,
			SalesInvoiceStatus, SalesInvoiceType,
			ISalesInvoiceItem, SalesInvoiceItem, SalesInvoiceItemStatus,
			AppliedSalesInvoiceDiscount, SalesInvoiceAttribute>,
		ISalesInvoiceWorkflow
	{
		#region Nested Workflows

		/// <summary>
		/// Used only to load the shipping and billing contacts that Get attaches to the model.
		/// </summary>
		IContactWorkflow ContactWorkflow { get; }

		/// <summary>
		/// Source of the order model that Create and Update copy into an invoice.
		/// </summary>
		ISalesOrderWorkflow SalesOrderWorkflow { get; }

		#endregion Nested Workflows

		#region Associating Workflows

		IAssociateNotesWorkflow<ISalesInvoiceModel, ISalesInvoice> AssociateNotesWorkflow { get; }

		/// <summary>
		/// Copies notes from the source sales order onto the invoice during Create and Update.
		/// </summary>
		IAssociateNotesWorkflow<ISalesOrderModel, ISalesInvoice> AssociateSalesOrderNotesWorkflow { get; }

		/// <summary>
		/// Runs in AssignAdditionalProperties after the base assignment, so the base properties are
		/// set before item association starts.
		/// </summary>
		IAssociateSalesInvoiceSalesItems AssociateSalesInvoiceSalesItems { get; }

		#endregion Associating Workflows

		#region Constructors

		/// <summary>
		/// Resolves every collaborator from the container and leaves the entity contexts to the
		/// base class's parameterless constructor.
		/// </summary>
		public SalesInvoiceWorkflow()
		{
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<ISalesInvoiceModel, ISalesInvoice>>();
			AssociateSalesOrderNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<ISalesOrderModel, ISalesInvoice>>();
			AssociateSalesInvoiceSalesItems = RegistryLoader.ContainerInstance.GetInstance<IAssociateSalesInvoiceSalesItems>();

			ContactWorkflow = RegistryLoader.ContainerInstance.GetInstance<IContactWorkflow>();
			SalesOrderWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISalesOrderWorkflow>();
		}

		/// <summary>
		/// Takes all collaborators explicitly, which lets callers supply test doubles, and passes
		/// the context to the base class.
		/// </summary>
		public SalesInvoiceWorkflow(
			IMileTroEntities context,
			IAssociateNotesWorkflow<ISalesInvoiceModel, ISalesInvoice> associateNotesWorkflow,
			IAssociateNotesWorkflow<ISalesOrderModel, ISalesInvoice> associateSalesOrderNotesWorkflow,
			IAssociateSalesInvoiceSalesItems associateSalesInvoiceSalesItems,
			IContactWorkflow contactWorkflow,
			ISalesOrderWorkflow salesOrderWorkflow)
			: base(context)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesOrderNotesWorkflow = associateSalesOrderNotesWorkflow;
			AssociateSalesInvoiceSalesItems = associateSalesInvoiceSalesItems;

			ContactWorkflow = contactWorkflow;
			SalesOrderWorkflow = salesOrderWorkflow;
		}

		/// <summary>
		/// Same as the injected constructor, but also hands the base class a second context.
		/// </summary>
		public SalesInvoiceWorkflow(
			IMileTroEntities context,
			IMileTroEntities altContext,
			IAssociateNotesWorkflow<ISalesInvoiceModel, ISalesInvoice> associateNotesWorkflow,
			IAssociateNotesWorkflow<ISalesOrderModel, ISalesInvoice> associateSalesOrderNotesWorkflow,
			IAssociateSalesInvoiceSalesItems associateSalesInvoiceSalesItems,
			IContactWorkflow contactWorkflow,
			ISalesOrderWorkflow salesOrderWorkflow)
			: base(context, altContext)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociateSalesOrderNotesWorkflow = associateSalesOrderNotesWorkflow;
			AssociateSalesInvoiceSalesItems = associateSalesInvoiceSalesItems;

			ContactWorkflow = contactWorkflow;
			SalesOrderWorkflow = salesOrderWorkflow;
		}

		#endregion Constructors

		#region POST Processing

		// These procedures require an additional call to complete.
		// They could not be easily processed in a single call to the IQueryable.

		private new ISalesInvoiceModel Get(int? id, string key)
		{
			// The anonymous projection is translated into one store query, and ToList then runs
			// it. The mapping into SalesInvoiceModel and CartTotals happens in memory. Only the
			// first matching invoice is kept, only active items are included, and SalesOrderID
			// comes from the first associated order.
			var foundItem = EntityContext.SalesInvoices
				.FilterByID(id)
				.FilterByCustomKey(key, true)
                .Select(i => new
                {
                    i.ID,
                    SalesOrderID = i.AssociatedSalesOrders.Select(si => si.SalesOrderID).FirstOrDefault(),
                    CustomerKey = i.CustomKey,
                    SubTotal = i.SubtotalItems,
                    SubDiscounts = i.SubtotalDiscounts,
                    Taxes = i.SubtotalTaxes,
                    ShippingTotal = i.SubtotalShipping,
                    i.Total,
                    SalesItems = i.SalesItems
                        .Where(y => y.Active)
                        .Select(ii => new
                        {
                            ii.ProductID,
                            ii.Name,
                            Description = ii.Product.Description,
                            SalePrice = ii.UnitSoldPrice,
                            Total = ii.UnitSoldPrice * ii.Quantity,
                            ii.Quantity,
                            ImageFileName = ii.Product.ProductImages
                                .Where(y => y.Active)
                                .Select(pi => pi.Library.Image.FullFile.FileName)
                                .FirstOrDefault()
                        }),
                    UserID = i.UserID,
                    OrderDate = i.CreatedDate
                })
                .ToList()
                .Select(i =>new SalesInvoiceModel
                {
                    ID = i.ID,
                    SalesOrderID = i.SalesOrderID,
                    AccountKey = i.CustomerKey,
                    Totals = new CartTotals()
                    {
                        Discounts = i.SubDiscounts,
                        Tax = i.Taxes,
                        Shipping = i.ShippingTotal,
                        Total = i.Total
                    },
                    UserID = i.UserID,
                    OriginalDate = i.OrderDate,                    
                    SalesItems = i.SalesItems.Select(ii => new SalesItemBaseModel()
                    {
                        ProductID = ii.ProductID,
                        Name = ii.Name,
                        Description = ii.Description,
                        UnitSoldPrice = ii.SalePrice,
                        ExtendedPrice = ii.Total ?? 0m,
                        Quantity = ii.Quantity,
                        ProductThumbnailImage = ii.ImageFileName
                    }).ToList(),
                }).FirstOrDefault();

            // No invoice matched the ID and key, so no follow-up queries are made.
            if (foundItem == null)
                return null;

            // Each contact is fetched only when the model carries its ID. The result is cast to
            // ContactModel, so ContactWorkflow must return that concrete type.
            foundItem.ShippingContact = foundItem.ShippingContactID == null ? null : (ContactModel)GetShippingContact((int)foundItem.ShippingContactID);
            foundItem.BillingContact = foundItem.BillingContactID == null ? null : (ContactModel)GetBillingContact((int)foundItem.BillingContactID);
            // Shipping detail is looked up through the sales order linked to this invoice, not
            // through the invoice itself.
            foundItem.ShippingDetail = foundItem.ID == null ? null : (SalesOrderShippingModel)GetShippingDetail((int)foundItem.ID);
            // A missing ID is passed on as -1. GetPaymentDetail returns an empty list when no
            // payment matches, and that list is assigned as it is.
            foundItem.PaymentDetail = GetPaymentDetail(foundItem.ID ?? -1)?.Cast<PaymentModel>().ToList();

            return foundItem;
        }
        #endregion POST Processing

		/// <summary>
		/// Base properties are assigned first, and only then are the sales items associated, using
		/// the same timestamp.
		/// </summary>
		protected override void AssignAdditionalProperties(ISalesInvoice entity, ISalesInvoiceModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			AssociateSalesInvoiceSalesItems.AssociateObjects(entity, model, timestamp);
		}

        /// <summary>
        /// Base filtering runs first, followed by the type, status, date range and invoice-specific
        /// filters. Each filter narrows the query returned by the one before it.
        /// </summary>
        protected override IQueryable<SalesInvoice> FilterQueryByModelExtension(IQueryable<SalesInvoice> query, ISalesInvoiceSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
					.FilterByNullableHaveATypeSearchModel(search)
					.FilterByNullableHaveAStatusSearchModel(search)
					.FilterSalesCollectionsByDates(search.MinDate, search.MaxDate)
					.FilterSalesInvoicesBySearchModel(search);
		}

		/// <summary>
		/// Unlike the base search, this keeps only active invoices and applies only the
		/// invoice-specific filter. Results are sorted newest first and loaded in full, with no
		/// paging, before the lite mapper runs in memory.
		/// </summary>
		public List<ISalesInvoiceModel> SearchForConnect(ISalesInvoiceSearchModel search)
		{
			return GetDbSet()
				 .FilterByActive()
				 .FilterSalesInvoicesBySearchModel(search)
				 .OrderByDescending(so => so.CreatedDate)
				 .ToList()
				 .Select(BaseModelMapper.CreateSalesInvoiceModelFromEntityLite)
				 .ToList();
		}

		#region Sequence Operations

		#region Get Chained Models (Shipping and Billing Contacts)
		/// <summary>
		/// Identical to GetBillingContact: both resolve the contact through ContactWorkflow by ID.
		/// </summary>
		IContactModel GetShippingContact(int contactID)
		{
			return ContactWorkflow
				.Get(contactID);
		}

		IContactModel GetBillingContact(int contactID)
		{
			return ContactWorkflow
				.Get(contactID);
		}
		#endregion Get Chained Models (Shipping and Billing Contacts)

		#region Get related Related Models

		/// <summary>
		/// Uses the first active sales order that has any association with the invoice, and returns
		/// null when none exists.
		/// </summary>
		ISalesOrderShippingModel GetShippingDetail(int invoiceID)
        {
            var shipping = EntityContext.SalesOrders
                .FilterByActive()
                .FirstOrDefault(so => so.AssociatedSalesInvoices.Any(soi => soi.SalesInvoiceID == invoiceID));

            if (shipping == null)
                return null;

            // The tracking number is read from the first item of the order once at least one
            // active item exists. Otherwise it is empty. Each date comes from the first active
            // purchase order that has that date, and is null when there is no such purchase order.
            return new SalesOrderShippingModel()
            {
                TrackingNumber = shipping.SalesItems.Any(os => os.Active) ? shipping.SalesItems.Select(soi => soi.TrackingNumber).FirstOrDefault() : string.Empty,
                ArrivalDate = !shipping.AssociatedPurchaseOrders.Any() || !shipping.AssociatedPurchaseOrders.Any(po => po.Active && po.PurchaseOrder.ActualReceiptDate != null)
                                ? null
                                : shipping.AssociatedPurchaseOrders
                                        .Where(po => po.Active && po.PurchaseOrder.ActualReceiptDate != null)
                                        .Select(po => po.PurchaseOrder.ActualReceiptDate)
                                        .FirstOrDefault(),
                EstimatedDeliveryDate = !shipping.AssociatedPurchaseOrders.Any() || !shipping.AssociatedPurchaseOrders.Any(po => po.Active && po.PurchaseOrder.EstimatedReceiptDate != null)
                                ? null
                                : shipping.AssociatedPurchaseOrders
                                        .Where(po => po.Active && po.PurchaseOrder.EstimatedReceiptDate != null)
                                        .Select(po => po.PurchaseOrder.EstimatedReceiptDate)
                                        .FirstOrDefault()
            };
        }

		/// <summary>
		/// Matches payments through an active order-payment link whose sales order has an active
		/// association to this invoice. The projection runs in the store. A null Amount becomes 0,
		/// and a missing payment method gives an empty name and ID 0. AVS is a fixed literal
		/// string, not a value read from the payment.
		/// </summary>
		List<IPaymentModel> GetPaymentDetail(int invoiceID)
        {
            var payments = EntityContext.Payments
                .Where(p => p.SalesOrderPayments.Any(sop => sop.Active && sop.SalesOrder.AssociatedSalesInvoices.Any(soi => soi.Active && soi.SalesInvoiceID == invoiceID)));
            return payments
                .Select(payment => new PaymentModel
                {
                    ID = payment.ID,
                    AuthCode = payment.AuthCode,
                    AVS = "Address Verification System Here ?",
                    CVV = payment.CVV,
                    CardMask = payment.CardMask,
                    Amount = payment.Amount ?? 0.0M,
                    PaymentDate = payment.ReceivedDate,
                    PaymentMethodName = payment.PaymentMethod != null ? payment.PaymentMethod.Name : string.Empty,
                    PaymentMethodID = payment.PaymentMethod != null ? payment.PaymentMethod.ID : 0
                })
                .ToList<IPaymentModel>();
        }

		#endregion Get related Related Models

		#region Create Metadata

		/// <summary>
		/// Returns null when the sales order cannot be found. Otherwise it inserts a new invoice
		/// linked to that order and returns the reloaded model.
		/// </summary>
		public ISalesInvoiceModel Create(int salesOrderID)
		{
			var so = SalesOrderWorkflow.Get(salesOrderID);

			if (so == null)
				return null;

				var now = DateExtensions.GenDateTime;
				// DueDate is 30 days after the shared timestamp, so an invoice created at 10:00 on
				// day 1 falls due at 10:00 on day 31. BalanceDue starts equal to Total, because
				// nothing has been paid yet.
				var newInvoice = new SalesInvoice
				{
					DueDate = now.AddDays(30),
					UserID = so.UserID,
					BillingContactID = so.BillingContactID,
					ShippingContactID = so.ShippingContactID,
					CustomKey = so.CustomKey,
					SubtotalTaxes = so.Totals.Tax,
					Total = so.Totals.Total,
					SubtotalShipping = so.Totals.Shipping,
					BalanceDue = so.Totals.Total,
					CreatedDate = now,
					Active = true
				};
				if (so.SalesItems != null)
				{
					foreach (var item in so.SalesItems)
					{
						// Runs one product-name query per order item. A product that no longer
						// exists yields a null name.
						var name = EntityContext.Products
							.Where(p => p.ID == item.ProductID)
							.Select(p => p.Name)
							.FirstOrDefault();
						newInvoice.SalesItems.Add(new SalesInvoiceItem
						{
							ProductID = item.ProductID,
							Name = name,
							Quantity = item.Quantity,
							UnitCorePrice = item.UnitCorePrice,
							CreatedDate = now,
							Active = true
						});
					}
				}

				// The link row references the new invoice object itself, not an ID. Adding the
				// link therefore also adds the invoice graph, and both are inserted together on
				// save.
				var associatedOrder = new SalesOrderSalesInvoice
				{
					SalesOrderID = salesOrderID,
					SalesInvoice = newInvoice,
					CreatedDate = now,
					Active = true
				};

				EntityContext.SalesOrderSalesInvoices.Add(associatedOrder);
				AssociateSalesOrderNotesWorkflow.AssociateObjects(
					newInvoice,
					so,
					now);
				// The invoice ID is assigned by the store during this save, so the reload must
				// come after it.
				SavePrimaryUnitOfWork(true);
				return Get(newInvoice.ID);
		}

        public ISalesInvoiceModel Update(int salesOrderID)
        {
            var so = SalesOrderWorkflow.Get(salesOrderID);
            // Finds the first active invoice linked to the order. An order without one is passed
            // to Create, so Update also serves as an upsert.
            var invoice = EntityContext.SalesInvoices.FirstOrDefault(i => i.Active && i.AssociatedSalesOrders.Any(soi => soi.SalesOrderID == salesOrderID));
            if(so == null)
            {
                return null;
            }
			else if (invoice == null)
			{
				return Create(salesOrderID);
			}
			else
			{
				var now = DateExtensions.GenDateTime;

                // Each update moves the due date to 30 days from now and resets BalanceDue to the
                // order total.
                invoice.DueDate = now.AddDays(30);
                invoice.UserID = so.UserID;
                invoice.CustomKey = so.CustomKey;
                invoice.SubtotalTaxes = so.Totals.Tax;
                invoice.Total = so.Totals.Total;
                invoice.SubtotalShipping = so.Totals.Shipping;
                invoice.BalanceDue = so.Totals.Total;
                invoice.UpdatedDate = now;
                // Whenever the order has any status, the invoice is set to the status named
                // "Unpaid". If no such row exists, a new one is created and saved with the
                // invoice.
                if (so.StatusID != null)
                {
                    var status = EntityContext.SalesInvoiceStatuses
                        .Where(sois => sois.Name == "Unpaid")
                        .FirstOrDefault();
                    if(status == null)
                    {
                        invoice.Status = new SalesInvoiceStatus
                        {
                            Name = "Unpaid",
                            CreatedDate = now,
                            Active = true
                        };
                    }
                    else
                    {
                        invoice.StatusID = status.ID;
                    }
                }
                // When the order supplies items, the invoice's active items are deactivated and
                // rebuilt from the order. When it does not, the existing items are left unchanged.
                if (so.SalesItems != null)
                {
                    // This is a deferred query. It is consumed in full before any new item is
                    // added, so the fresh items are never deactivated by it. Adding items while it
                    // was still being enumerated would change the collection mid-loop.
                    var items = invoice.SalesItems.Where(y => y.Active);
                    foreach (var item in items)
                    {
                        item.UpdatedDate = now;
                        item.Active = false;
                    }
                    foreach (var item in so.SalesItems)
                    {
                        var name = EntityContext.Products
                            .Where(p => p.ID == item.ProductID)
                            .Select(p => p.Name)
                            .FirstOrDefault();
                        invoice.SalesItems.Add(new SalesInvoiceItem
                        {
                            ProductID = item.ProductID,
                            Name = name,
                            Quantity = item.Quantity,
                            UnitCorePrice = item.UnitCorePrice,
                            CreatedDate = now,
                            Active = true
                        });
                    }
                }

                AssociateSalesOrderNotesWorkflow.AssociateObjects(
                    invoice,
                    so,
                    now);
                // Saves with a different flag from Create, then reloads the invoice so the
                // returned model reflects the rebuilt items.
                SavePrimaryUnitOfWork(false);
                return Get(invoice.ID);
            }
        }

		#endregion Create Metadata

		#endregion Sequence Operations

		#region Abstract Factory Properties

		/// <summary>
		/// The base class queries and saves invoices through the sets returned by these three
		/// overrides.
		/// </summary>
		protected override System.Data.Entity.IDbSet<SalesInvoice> GetDbSet()
		{
			return EntityContext.SalesInvoices;
		}

		protected override System.Data.Entity.IDbSet<SalesInvoiceStatus> GetStatusesDbSet()
		{
			return EntityContext.SalesInvoiceStatuses;
		}

		protected override System.Data.Entity.IDbSet<SalesInvoiceType> GetTypesDbSet()
		{
			return EntityContext.SalesInvoiceTypes;
		}

		// MAP Properties

		public override Func<SalesInvoice, ISalesInvoiceModel> MapFromConcreteFull
		{
			// Delegate the base uses for full mapping, including nested data.
			get { return BaseModelMapper.MapSalesInvoiceModelFromEntityFull; }
		}

		public override Func<SalesInvoice, ISalesInvoiceModel> MapFromConcreteLite
		{
			// Lighter mapping delegate; SearchForConnect uses its own lite mapper instead of this
			// one.
			get { return BaseModelMapper.MapSalesInvoiceModelFromEntityLite; }
		}

		public override Func<SalesInvoice, ISalesInvoiceModel> MapFromConcreteList
		{
			// Mapping delegate used when invoices are shown in lists.
			get { return BaseModelMapper.MapSalesInvoiceModelFromEntityList; }
		}

		public override Func<SalesInvoiceItem, ISalesItemBaseModel> MapSalesItemFromConcrete
		{
			// Maps individual invoice items for the sales-collection base class.
			get { return BaseModelMapper.MapSalesInvoiceItemModelFromEntityLite; }
		}
		#endregion Abstract Factory Properties
	}
}
