/*
 * Exercises the order, quote, invoice, purchase order, payment, wallet and subscription services
 * through their request DTOs. Each test creates its own rows and checks them with the same
 * service's get, search and listing requests. A SalesApiTests instance supplies the per-test tag
 * that keeps custom keys unique and creates the products, and the static import brings in its
 * helpers. Most tests follow one order: create, read back by key, update, deactivate, then show
 * the row is gone from keyed searches, sometimes reactivating it. Each asserted amount is quantity
 * times unit price on the lines built here.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using MileTro.DataModel;
using MileTro.Framework.Invoicing;
using MileTro.Framework.Ordering;
using MileTro.Framework.Payments;
using MileTro.Framework.Purchasing;
using MileTro.Framework.Quoting;
using MileTro.Integration.Payment;
using MileTro.Models;
using netDumbster.smtp;
using ServiceStack;
using Xunit;
using static MileTro.Tests.Api.SalesApiTests;

namespace MileTro.Tests.Api
{
	/// <summary>Orders, quotes, invoices, purchasing and money.</summary>
	public class SalesApiTestsOrders
	{
		/// <summary>
		/// One SalesApiTests per test instance, so every line built in a test shares its Tag and
		/// products, while other tests get different ones.
		/// </summary>
		readonly SalesApiTests sales = new SalesApiTests();
		string Tag => sales.Tag;

		static ContactModel Billing() => new ContactModel { FirstName = "Ann", LastName = "Lee", Email1 = "ann@localhost", Active = true };
		/// <summary>
		/// Creates a product through sales.NewProduct at the given price and gives the line the
		/// same price with a tag-suffixed product key; the keys passed in differ, so each line gets
		/// its own product.
		/// </summary>
		SalesItemBaseModel Line(string key, int quantity, decimal price) => new SalesItemBaseModel { ProductID = sales.NewProduct(key, price), ProductKey = key + Tag, Quantity = quantity, UnitCorePrice = price };
		/// <summary>
		/// Two lines with extended prices 2 × 10 = 20 and 1 × 30 = 30; the tests below assert these
		/// 20 and 30 amounts.
		/// </summary>
		List<SalesItemBaseModel> Lines() => new List<SalesItemBaseModel> { Line("L1", 2, 10m), Line("L2", 1, 30m) };

		[Fact]
		public void SalesOrderCreatedFoundSplitUpdatedDeactivated()
		{
			// Looks up item status IDs by name in a fresh context, so the test needs seeded
			// statuses named Processing and Back Ordered.
			Func<string, int> status = name => { using (var db = new MileTroEntities()) return db.SalesOrderItemStatuses.First(s => s.Name == name).ID; };
			var lines = new List<SalesItemBaseModel>
			{
				new SalesItemBaseModel { ProductID = sales.NewProduct("SOSTRIP", 10m), ProductKey = "SOSTRIP" + Tag, Quantity = 2, UnitCorePrice = 10m, StatusID = status("Processing"), Active = true },
				new SalesItemBaseModel { ProductID = sales.NewProduct("SOMTR", 30m), ProductKey = "SOMTR" + Tag, Quantity = 1, UnitCorePrice = 30m, StatusID = status("Back Ordered"), Active = true },
				new SalesItemBaseModel { ProductID = sales.NewProduct("SOPEN", 5m), ProductKey = "SOPEN" + Tag, Quantity = 1, UnitCorePrice = 5m, StatusID = status("Processing"), Active = true },
			};
			// Three lines: SOSTRIP Processing at 2 × 10 = 20, SOMTR Back Ordered at 1 × 30 = 30,
			// SOPEN Processing at 1 × 5 = 5.
			var order = S<SalesOrderService>().Any(new CreateSalesOrder { CustomKey = "SO" + Tag, StatusID = 1, BillingContact = Billing(), ShippingContact = Billing(), Active = true, SalesItems = lines });
			Assert.Equal(order.ID, S<SalesOrderService>().Any(new CheckSalesOrderExistsByKey { Key = "SO" + Tag }));
			Assert.Equal(3, S<SalesOrderService>().Any(new GetSalesOrderByKey { Key = "SO" + Tag }).SalesItems.Count);
			S<SalesOrderService>().Any(new UpdateSalesOrder { ID = order.ID, CustomKey = "SO" + Tag, StatusID = 1, Active = true, // the pen line removed
				SalesItems = lines.Take(2).ToList() });
			Assert.Contains(S<SalesOrderService>().Any(new GetSalesOrdersForConnect()), o => o.ID == order.ID);
			// After the update only the SOSTRIP (20) and SOMTR (30) lines remain, and the split is
			// expected to produce two children keyed with .1 and .2 after the parent's key, with
			// totals 20 and 30.
			var split = S<SalesOrderService>().Any(new SplitSalesOrder { ID = order.ID.Value });
			// The split's Messages, when present, become the failure text, so a refused split
			// reports why.
			Assert.True(split.Succeeded, string.Join("; ", split.Messages ?? new List<string>()));
			// The trailing dot in the key leaves the parent out; sorting by key puts .1 before .2
			// for the two asserts that follow.
			var children = S<SalesOrderService>().Any(new GetSalesOrdersAsListing { CustomKey = "SO" + Tag + "." }).Results.OrderBy(o => o.CustomKey).ToList();
			Assert.Equal(new[] { "SO" + Tag + ".1", "SO" + Tag + ".2" }, children.Select(o => o.CustomKey));
			Assert.Equal(new[] { 20m, 30m }, children.Select(o => o.Totals.Total));
			// Sets a purchase order number on the parent and expects it echoed back, passing the
			// children just listed along with it.
			Assert.Equal("PO-" + Tag, S<SalesOrderService>().Any(new UpdateSalesOrder { ID = order.ID, CustomKey = "SO" + Tag, StatusID = 1, PurchaseOrderNumber = "PO-" + Tag, Active = true, Children = children }).PurchaseOrderNumber);
			Assert.Equal(2, S<SalesOrderService>().Any(new GetSalesOrdersAsListing { CustomKey = "SO" + Tag + "." }).Results.Count); // the children it was sent stay
			Assert.True(S<SalesOrderService>().Any(new DeactivateSalesOrder { ID = order.ID.Value }));
			// Once deactivated, the parent no longer appears in the plain GetSalesOrders results
			// for its key.
			Assert.DoesNotContain(S<SalesOrderService>().Any(new GetSalesOrders { CustomKey = "SO" + Tag }).Results, o => o.ID == order.ID);
		}

		[Fact]
		public void SalesQuoteCreatedFoundDeactivatedReactivated_DuplicateKeyRefused()
		{
			var quotes = S<SalesQuoteService>();
			// The quote carries the two standard lines and one tagged attribute; Status is given
			// by name, not by ID.
			var quote = quotes.Any(new CreateSalesQuote { CustomKey = "SQ" + Tag, Status = new StatusModel { Name = "Open" }, BillingContact = Billing(), ShippingContact = Billing(), Active = true, Attributes = new List<AttributeModel> { new AttributeModel { Name = "Rush" + Tag, Value = "yes" } }, SalesItems = Lines() });
			// Extended prices come back as 20 and 30, sorted so the order of the lines doesn't
			// matter.
			Assert.Equal(new[] { 20m, 30m }, quotes.Any(new GetSalesQuoteByKey { Key = "SQ" + Tag }).SalesItems.Select(i => i.ExtendedPrice).OrderBy(p => p));
			Assert.Equal("Lee", quotes.Any(new GetSalesQuoteByKey { Key = "SQ" + Tag }).BillingContact.LastName);
			Assert.Equal("yes", quotes.Any(new GetSalesQuoteByKey { Key = "SQ" + Tag }).Attributes.Single().Value);
			// A second create with the same CustomKey must throw InvalidDataException, even though
			// it has no contacts or lines.
			Assert.Throws<InvalidDataException>(() => quotes.Any(new CreateSalesQuote { CustomKey = "SQ" + Tag, Active = true }));
			Assert.Contains(S<SalesQuoteService>().Any(new GetSalesQuotesForConnect()), q => q.ID == quote.ID);
			Assert.True(quotes.Any(new DeactivateSalesQuote { ID = quote.ID.Value }));
			Assert.Empty(quotes.Any(new GetSalesQuotes { CustomKey = "SQ" + Tag }).Results);
			Assert.True(quotes.Any(new ReactivateSalesQuote { ID = quote.ID.Value }));
			// Reactivation brings back exactly one quote for the key.
			Assert.Single(quotes.Any(new GetSalesQuotes { CustomKey = "SQ" + Tag }).Results);
		}

		[Fact]
		public void SalesInvoiceCreatedUpdatedDeactivatedReactivated()
		{
			var invoices = S<SalesInvoiceService>();
			var lines = Lines();
			var order = S<SalesOrderService>().Any(new CreateSalesOrder { CustomKey = "SOI" + Tag, StatusID = 1, BillingContact = Billing(), ShippingContact = Billing(), Active = true, SalesItems = lines });
			// The invoice reuses the order's line objects and links to the order through
			// SalesOrderID, which then shows up as its single associated sales order.
			var invoice = invoices.Any(new CreateSalesInvoice { CustomKey = "SI" + Tag, SalesOrderID = order.ID, StatusID = 1, BillingContact = Billing(), ShippingContact = Billing(), Active = true, SalesItems = lines });
			Assert.Equal(order.ID, invoice.AssociatedSalesOrders.Single().SalesOrderID);
			Assert.Equal(new[] { 20m, 30m }, invoice.SalesItems.Where(i => i.Active).Select(i => i.ExtendedPrice).OrderBy(p => p));
			using (var server = SimpleSmtpServer.Start(ApiHost.SmtpPort))
			{
				// SendInvoiceNotification is given the order's ID, not the invoice's; the mail is
				// found by the word invoice in its subject rather than by the tag.
				invoices.Any(new SendInvoiceNotification { ID = order.ID.Value });
				Assert.Contains("Your invoice ann@localhost", SalesApiTestsMail.Received(server, "invoice", 1));
			}
			// StatusID 1 reads back with the status name Unpaid.
			Assert.Equal("Unpaid", invoices.Any(new GetSalesInvoice { ID = invoice.ID.Value }).Status.Name);
			Assert.Contains(S<SalesInvoiceService>().Any(new GetSalesInvoicesForConnect()), i => i.ID == invoice.ID);
			// The update sends only the first line (2 × 10) and a new due date; the later check
			// filters on Active and expects 20 alone.
			invoices.Any(new UpdateSalesInvoice { ID = invoice.ID, SalesOrderID = order.ID, CustomKey = "SI" + Tag, StatusID = 1, DueDate = new DateTime(2027, 1, 2), Active = true, SalesItems = lines.Take(1).ToList() });
			Assert.True(invoices.Any(new DeactivateSalesInvoice { ID = invoice.ID.Value }));
			Assert.Empty(invoices.Any(new GetSalesInvoices { CustomKey = "SI" + Tag }).Results);
			Assert.True(invoices.Any(new ReactivateSalesInvoice { ID = invoice.ID.Value }));
			var updated = invoices.Any(new GetSalesInvoiceByKey { Key = "SI" + Tag });
			// The due date and line changes from the update survive the deactivate and reactivate
			// round trip.
			Assert.Equal(new DateTime(2027, 1, 2), updated.DueDate);
			Assert.Equal(new[] { 20m }, updated.SalesItems.Where(i => i.Active).Select(i => i.ExtendedPrice));
		}

		[Fact]
		public void PurchaseOrderCreatedUpdatedDeactivated_ReceivablesAndPayablesListed()
		{
			var contact = Db(db => db.Contacts.Add(new Contact { FirstName = "Ann", LastName = "Lee" + Tag, Active = true, CreatedDate = DateTime.Now }));
			// Builds one body for both create and update, differing only in due date; it is typed
			// as UpdatePurchaseOrder and turned into whichever request is needed with
			// ServiceStack's ConvertTo. Totals are set directly to 40 and there are no lines.
			Func<DateTime?, PurchaseOrderModel> po = due => new UpdatePurchaseOrder { CustomKey = "PO" + Tag, BillingContactID = contact, ShippingContactID = contact, DueDate = due, Totals = new CartTotals { SubTotal = 40m, Total = 40m }, SalesItems = new List<SalesItemBaseModel>(), Attributes = new List<AttributeModel> { new AttributeModel { Name = "Dock" + Tag, Value = "B" } }, Active = true };
			var purchasing = S<PurchaseOrderService>();
			var created = purchasing.Any(po(null).ConvertTo<CreatePurchaseOrder>());
			var update = po(new DateTime(2027, 2, 3)).ConvertTo<UpdatePurchaseOrder>();
			// The body never sets ID, so the created purchase order's ID is copied in by hand
			// before the update.
			update.ID = created.ID;
			purchasing.Any(update);
			Assert.Equal(new DateTime(2027, 2, 3), purchasing.Any(new GetPurchaseOrderByKey { Key = "PO" + Tag }).DueDate);
			Assert.Equal("B", purchasing.Any(new GetPurchaseOrderByKey { Key = "PO" + Tag }).Attributes.Single().Value);
			var order = S<SalesOrderService>().Any(new CreateSalesOrder { CustomKey = "SOAR" + Tag, StatusID = 1, BillingContactID = contact, ShippingContactID = contact, Active = true });
			// A SalesOrderPurchaseOrder row ties the sales order to the purchase order, which lets
			// the payable listing pair them.
			Db(db => db.SalesOrderPurchaseOrders.Add(new SalesOrderPurchaseOrder { SalesOrderID = order.ID.Value, PurchaseOrderID = created.ID.Value, CreatedDate = DateTime.Now, Active = true }));
			// In a payable entry, PurchaseOrderNumber holds the purchase order's ID and
			// OrderNumber the sales order's ID, not their custom keys; TotalAmount is the 40 set
			// above.
			Assert.Contains(purchasing.Any(new GetAccountsPayable()), p => p.PurchaseOrderNumber == created.ID && p.TotalAmount == 40m && p.OrderNumber == order.ID);
			Assert.True(purchasing.Any(new DeactivatePurchaseOrder { ID = created.ID.Value }));
			Assert.Empty(purchasing.Any(new GetPurchaseOrders { CustomKey = "PO" + Tag }).Results);

			// Checked after the purchase order is deactivated: receivables still list the sales
			// order, found by its ID and the tagged billing last name.
			Assert.Contains(purchasing.Any(new GetAccountsReceivable()), r => r.SalesOrderNumber == order.ID && r.BillingLastName == "Lee" + Tag);
		}

		[Fact]
		public void CartCheckedOutToAPurchaseOrderPerVendor()
		{
			var product = sales.NewProduct("POCART", 5m);
			var contact = Db(db => db.Contacts.Add(new Contact { FirstName = "Ann", LastName = "Lee", Active = true, CreatedDate = DateTime.Now }));
			// One cart item of 3 at 5, linked through a new VendorProduct to a new tagged vendor,
			// so checkout should produce one purchase order for that vendor totalling 3 × 5 = 15.
			var cart = Db(db => db.Carts.Add(new Cart { BillingContactID = contact, ShippingContactID = contact, StatusID = 1, Active = true, CreatedDate = DateTime.Now, SalesItems = { new CartItem { ProductID = product, StatusID = 1, Quantity = 3, UnitCorePrice = 5m, Active = true, CreatedDate = DateTime.Now,
				VendorProduct = new VendorProduct { ProductID = product, Active = true, CreatedDate = DateTime.Now, Vendor = new Vendor { CustomKey = "V" + Tag, Name = "V" + Tag, Active = true, CreatedDate = DateTime.Now } } } } }));
			var purchasing = S<PurchaseOrderService>();
			purchasing.Any(new PurchaseOrderCheckout { ID = cart });
			CartItem item;
			// Reloads the item in a new context, including VendorProduct, to see what checkout did
			// to it and to get the vendor's ID.
			using (var db = new MileTroEntities()) item = db.CartItems.Include("VendorProduct").Single(i => i.MasterID == cart);
			// Single() also asserts that the new vendor has exactly one purchase order.
			var found = purchasing.Any(new GetPurchaseOrders { VendorID = item.VendorProduct.VendorID }).Results.Single();
			Assert.Equal(found.ID, purchasing.Any(new GetPurchaseOrdersForConnect { VendorID = item.VendorProduct.VendorID }).Single().ID);
			// Each request sets one filter to a value no row can match (status -1, an unknown type
			// key, a minimum date a year ahead, a maximum fifty years back), so each filter is
			// shown to narrow the results by itself.
			foreach (var s in new[] { new GetPurchaseOrders { StatusID = -1 }, new GetPurchaseOrders { TypeKey = "none" }, new GetPurchaseOrders { MinDate = DateTime.Now.AddYears(1) }, new GetPurchaseOrders { MaxDate = DateTime.Now.AddYears(-50) } })
				Assert.Empty(purchasing.Any(s).Results);
			var po = purchasing.Any(new GetPurchaseOrder { ID = found.ID.Value });
			Assert.Equal(item.VendorProductID, po.SalesItems.Single().VendorProductID);
			Assert.Equal(15m, po.Totals.Total);
			// After checkout the cart item is inactive and has status ID 3.
			Assert.False(item.Active);
			Assert.Equal(3, item.StatusID);
		}

		[Fact]
		public void PaymentAndPaymentMethodCreatedFoundDeactivated()
		{
			var methods = S<PaymentMethodService>();
			var method = methods.Any(new CreatePaymentMethod { CustomKey = "PM" + Tag, Name = "Card " + Tag, Active = true });
			Assert.Equal("Card " + Tag, methods.Any(new GetPaymentMethodByKey { Key = "PM" + Tag }).Name);
			// The deactivate result isn't asserted; the empty key search afterward is the check.
			methods.Any(new DeactivatePaymentMethod { ID = method.ID.Value });
			Assert.Empty(methods.Any(new GetPaymentMethods { CustomKey = "PM" + Tag }).Results);

			var payments = S<PaymentService>();
			var payment = payments.Any(new CreatePayment { CustomKey = "PAY" + Tag, Amount = 25m, Active = true });
			// The update sends the full set of fields again, with the amount raised from 25 to 30.
			payments.Any(new UpdatePayment { ID = payment.ID, CustomKey = "PAY" + Tag, Amount = 30m, Active = true });
			Assert.Equal(30m, payments.Any(new GetPaymentByKey { Key = "PAY" + Tag }).Amount);
			// Each search sets one filter to a value no payment has, so every result must be
			// empty.
			foreach (var s in new[] { new GetPayments { ReferenceNo = "none" }, new GetPayments { ExternalCustomerID = "none" }, new GetPayments { ExternalPaymentID = "none" }, new GetPayments { CardMask = "none" },
				new GetPayments { TransactionNumber = "none" }, new GetPayments { CardTypeID = -1 }, new GetPayments { BillingContactID = -1 }, new GetPayments { PaymentMethodID = -1 } })
				Assert.Empty(payments.Any(s).Results);
			Assert.True(payments.Any(new DeactivatePayment { ID = payment.ID.Value }));
			Assert.Empty(payments.Any(new GetPayments { CustomKey = "PAY" + Tag }).Results);
		}

		[Fact]
		public void WalletCard_RefusedByTheVaultStandIn_StoredAndDeactivatedWhenApproved()
		{
			var session = NewSession();
			var account = SignIn(session);
			var address = Db(db => db.AccountAddresses.Add(new AccountAddress { AccountID = account, Name = "Home", Active = true, CreatedDate = DateTime.Now, Address = new Address { Name = "Ann Lee", Street1 = "1 Road", City = "Town", Active = true, CreatedDate = DateTime.Now } }));
			var card = new CreateCreditCard { AccountID = account, AccountAddressID = address, CreditCardNumber = "4111111111111111", ExpirationMonth = 12, ExpirationYear = 2030, CardType = "Visa", Active = true };
			// With StandIn.Approve false, creating the card returns null; the Single() on the
			// wallet later shows that no refused card was stored.
			Assert.Null(S<WalletService>(session).Any(card));
			// StandIn.Approve is static, so each set is undone in finally; otherwise a failing
			// assert would leave approval on for the tests that run after.
			StandIn.Approve = true;
			try { Assert.NotNull(S<WalletService>(session).Any(card)); }
			finally { StandIn.Approve = false; }
			var stored = S<WalletService>(session).Any(new GetCurrentAccountWallet()).Single();
			// ConvertTo copies every card field onto the update, and only the ID and the
			// expiration year are changed.
			var update = card.ConvertTo<UpdateCreditCard>(); update.ID = stored.ID; update.ExpirationYear = 2032;
			StandIn.Approve = true;
			try { S<WalletService>(session).Any(update); }
			finally { StandIn.Approve = false; }
			Assert.Equal(2032, S<WalletService>(session).Any(new GetCurrentAccountWallet()).Single().ExpirationYear);
			// Deactivation also needs approval: refused, it returns false and the card stays;
			// approved, it returns true and the wallet is empty.
			Assert.False(S<WalletService>(session).Any(new DeactivateCreditCard { ID = stored.ID.Value }));
			StandIn.Approve = true;
			try { Assert.True(S<WalletService>(session).Any(new DeactivateCreditCard { ID = stored.ID.Value })); }
			finally { StandIn.Approve = false; }
			Assert.Empty(S<WalletService>(session).Any(new GetCurrentAccountWallet()));
		}

		[Fact]
		public void SubscriptionCreatedListedForTheAccountUpdatedDeactivated()
		{
			var session = NewSession();
			var account = SignIn(session);
			// Builds a subscription for the signed-in account from a key and a fee, starting today
			// with repeat type 1.
			Func<string, decimal, SubscriptionModel> subscription = (key, fee) => new SubscriptionModel { CustomKey = key + Tag, AccountID = account, Fee = fee, StartsOn = DateTime.Today, MemberSince = DateTime.Today, RepeatTypeID = 1, Active = true };
			// the /Payments/Subscription/... routes stand beside the others on the requests that are built
			foreach (var route in new Dictionary<Type, string> { { typeof(CreateSubscription), "/Payments/Subscription/Create" }, { typeof(UpdateSubscription), "/Payments/Subscription/{ID}" },
				{ typeof(GetCurrentAccountSubscriptions), "/Payments/Subscription/Subscriptions/CurrentAccount" }, { typeof(GetSubscriptionByKey), "/Payments/Subscription/{Key}/Key" }, { typeof(DeactivateSubscription), "/Payments/Subscription/{ID}/Deactivate" } })
				Assert.Contains(route.Key.AllAttributes<RouteAttribute>(), r => r.Path == route.Value);
			// PopulateWith copies the model's properties onto the empty request.
			var created = S<SubscriptionService>(session).Any(new CreateSubscription().PopulateWith(subscription("SUB", 9.5m)));
			S<SubscriptionService>(session).Any(new CreateSubscription().PopulateWith(subscription("TWO", 3m)));
			// Both subscriptions belong to the session's account, so its list holds fees 3 and
			// 9.5, sorted for the comparison.
			Assert.Equal(new[] { 3m, 9.5m }, S<SubscriptionService>(session).Any(new GetCurrentAccountSubscriptions()).Select(s => s.Fee).OrderBy(f => f));
			var update = new UpdateSubscription().PopulateWith(subscription("SUB", 12m));
			update.ID = created.ID;
			S<SubscriptionService>(session).Any(update);
			Assert.Equal(12m, S<SubscriptionService>(session).Any(new GetSubscriptionByKey { Key = "SUB" + Tag }).Fee);
			Assert.True(S<SubscriptionService>(session).Any(new DeactivateSubscription { ID = created.ID.Value }));
			// After SUB is deactivated, only the TWO subscription at 3 remains for the account.
			Assert.Equal(3m, S<SubscriptionService>(session).Any(new GetSubscriptions { AccountID = account }).Single().Fee);
		}
	}
}
