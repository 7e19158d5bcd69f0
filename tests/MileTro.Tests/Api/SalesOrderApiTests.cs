using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileTro.DataModel;
using MileTro.Framework.Invoicing;
using MileTro.Framework.Ordering;
using MileTro.Framework.Quoting;
using MileTro.Models;
using Xunit;

namespace MileTro.Tests.Api
{
	public class SalesApiTestsOrders
	{
		readonly SalesApiTests sales = new SalesApiTests();
		string Tag => sales.Tag;

		static ContactModel Billing() => new ContactModel { FirstName = "Ann", LastName = "Lee", Email1 = "ann@localhost", Active = true };

		[Fact]
		public void J31_SalesOrderCreatedFoundUpdatedSplitDeactivated()
		{
			int processing, backOrdered;
			using (var db = new MileTroEntities())
			{
				if (!db.SalesOrderItemStatuses.Any(s => s.Name == "Back Ordered")) db.SalesOrderItemStatuses.Add(new SalesOrderItemStatus { Name = "Back Ordered", Active = true, CreatedDate = DateTime.Now });
				db.SaveChanges();
				processing = db.SalesOrderItemStatuses.First(s => s.Name == "Processing").ID;
				backOrdered = db.SalesOrderItemStatuses.First(s => s.Name == "Back Ordered").ID;
			}
			var strips = sales.NewProduct("SOSTRIP", 10m);
			var meter = sales.NewProduct("SOMTR", 30m);
			Func<SalesOrderService> orders = () => ApiHost.Service<SalesOrderService>(); // a request each, as served
			var order = orders().Any(new CreateSalesOrder
			{
				CustomKey = "SO" + Tag, StatusID = 1, BillingContact = Billing(), ShippingContact = Billing(), Active = true,
				SalesItems = new List<SalesItemBaseModel>
				{
					new SalesItemBaseModel { ProductID = strips, ProductKey = "SOSTRIP" + Tag, Quantity = 2, UnitCorePrice = 10m, StatusID = processing, Active = true },
					new SalesItemBaseModel { ProductID = meter, ProductKey = "SOMTR" + Tag, Quantity = 1, UnitCorePrice = 30m, StatusID = backOrdered, Active = true },
				},
			});
			Assert.Equal(order.ID, orders().Any(new CheckSalesOrderExistsByKey { Key = "SO" + Tag }));
			Assert.Equal(2, orders().Any(new GetSalesOrderByKey { Key = "SO" + Tag }).SalesItems.Count);
			Assert.Single(orders().Any(new GetSalesOrders { CustomKey = "SO" + Tag }).Results);

			var split = orders().Any(new SplitSalesOrder { ID = order.ID.Value });
			Assert.True(split.Succeeded, string.Join("; ", split.Messages ?? new List<string>()));
			Assert.Equal(new[] { "SO" + Tag + ".1", "SO" + Tag + ".2" }, orders().Any(new GetSalesOrdersAsListing { CustomKey = "SO" + Tag + "." }).Results.Select(o => o.CustomKey).OrderBy(k => k));
			var update = orders().Any(new GetSalesOrder { ID = order.ID.Value });
			Assert.Equal("PO-" + Tag, orders().Any(new UpdateSalesOrder { ID = update.ID, CustomKey = update.CustomKey, StatusID = update.StatusID, PurchaseOrderNumber = "PO-" + Tag, Active = true }).PurchaseOrderNumber);
			Assert.True(orders().Any(new DeactivateSalesOrder { ID = order.ID.Value }));
			Assert.DoesNotContain(orders().Any(new GetSalesOrders { CustomKey = "SO" + Tag }).Results, o => o.ID == order.ID);
		}

		[Fact]
		public void J33_SalesQuoteCreatedFoundDeactivatedReactivated_DuplicateKeyRefused()
		{
			var quotes = ApiHost.Service<SalesQuoteService>();
			var quote = quotes.Any(new CreateSalesQuote { CustomKey = "SQ" + Tag, BillingContact = Billing(), ShippingContact = Billing(), Active = true });
			Assert.Equal(quote.ID, quotes.Any(new CheckSalesQuoteExistsByKey { Key = "SQ" + Tag }));
			Assert.Equal("Lee", quotes.Any(new GetSalesQuoteByKey { Key = "SQ" + Tag }).BillingContact.LastName);
			Assert.Throws<InvalidDataException>(() => quotes.Any(new CreateSalesQuote { CustomKey = "SQ" + Tag, Active = true }));
			Assert.True(quotes.Any(new DeactivateSalesQuote { ID = quote.ID.Value }));
			Assert.Empty(quotes.Any(new GetSalesQuotes { CustomKey = "SQ" + Tag }).Results);
			Assert.True(quotes.Any(new ReactivateSalesQuote { ID = quote.ID.Value }));
			Assert.Single(quotes.Any(new GetSalesQuotes { CustomKey = "SQ" + Tag }).Results);
		}

		[Fact]
		public void J34_SalesInvoiceCreatedFoundUpdatedDeactivatedReactivated()
		{
			var invoices = ApiHost.Service<SalesInvoiceService>();
			var invoice = invoices.Any(new CreateSalesInvoice { CustomKey = "SI" + Tag, StatusID = 1, BillingContact = Billing(), ShippingContact = Billing(), Active = true });
			Assert.Equal(invoice.ID, invoices.Any(new CheckSalesInvoiceExistsByKey { Key = "SI" + Tag }));
			Assert.Equal("Unpaid", invoices.Any(new GetSalesInvoice { ID = invoice.ID.Value }).Status.Name);
			Assert.Equal(new DateTime(2027, 1, 2), invoices.Any(new UpdateSalesInvoice { ID = invoice.ID, CustomKey = "SI" + Tag, StatusID = 1, DueDate = new DateTime(2027, 1, 2), Active = true }).DueDate);
			Assert.True(invoices.Any(new DeactivateSalesInvoice { ID = invoice.ID.Value }));
			Assert.Empty(invoices.Any(new GetSalesInvoices { CustomKey = "SI" + Tag }).Results);
			Assert.True(invoices.Any(new ReactivateSalesInvoice { ID = invoice.ID.Value }));
			Assert.Equal(new DateTime(2027, 1, 2), invoices.Any(new GetSalesInvoiceByKey { Key = "SI" + Tag }).DueDate);
		}
	}
}
