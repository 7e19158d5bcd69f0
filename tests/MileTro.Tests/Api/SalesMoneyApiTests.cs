using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Framework.Ordering;
using MileTro.Framework.Payments;
using MileTro.Framework.Purchasing;
using MileTro.Integration.Payment;
using MileTro.Models;
using Xunit;

namespace MileTro.Tests.Api
{
	public class SalesApiTestsMoney
	{
		readonly SalesApiTests sales = new SalesApiTests();
		string Tag => sales.Tag;

		[Fact]
		public void J35_J36_PurchaseOrderCreatedFoundUpdatedDeactivated_ReceivablesAndPayablesListed()
		{
			int contact;
			using (var db = new MileTroEntities())
			{
				var c = db.Contacts.Add(new Contact { FirstName = "Ann", LastName = "Lee" + Tag, Active = true, CreatedDate = DateTime.Now });
				db.SaveChanges();
				contact = c.ID;
			}
			var purchasing = ApiHost.Service<PurchaseOrderService>();
			var po = purchasing.Any(new CreatePurchaseOrder { CustomKey = "PO" + Tag, BillingContactID = contact, ShippingContactID = contact, Totals = new CartTotals { SubTotal = 40m, Total = 40m }, SalesItems = new System.Collections.Generic.List<SalesItemBaseModel>(), Active = true });
			Assert.Equal(po.ID, purchasing.Any(new CheckPurchaseOrderExistsByKey { Key = "PO" + Tag }));
			Assert.Equal(new DateTime(2027, 2, 3), purchasing.Any(new UpdatePurchaseOrder { ID = po.ID, CustomKey = "PO" + Tag, BillingContactID = contact, ShippingContactID = contact, Totals = new CartTotals { SubTotal = 40m, Total = 40m }, SalesItems = new System.Collections.Generic.List<SalesItemBaseModel>(), DueDate = new DateTime(2027, 2, 3), Active = true }).DueDate);
			Assert.Equal(new DateTime(2027, 2, 3), purchasing.Any(new GetPurchaseOrderByKey { Key = "PO" + Tag }).DueDate);
			Assert.Contains(purchasing.Any(new GetAccountsPayable()), p => p.PurchaseOrderNumber == po.ID);
			Assert.NotNull(purchasing.Any(new GetFreeOnBoards()));
			Assert.True(purchasing.Any(new DeactivatePurchaseOrder { ID = po.ID.Value }));
			Assert.Empty(purchasing.Any(new GetPurchaseOrders { CustomKey = "PO" + Tag }).Results);

			var order = ApiHost.Service<SalesOrderService>().Any(new CreateSalesOrder { CustomKey = "SOAR" + Tag, StatusID = 1, BillingContactID = contact, ShippingContactID = contact, Active = true });
			Assert.Contains(purchasing.Any(new GetAccountsReceivable()), r => r.SalesOrderNumber == order.ID && r.BillingLastName == "Lee" + Tag);
		}

		[Fact]
		public void J37_PaymentAndPaymentMethodCreatedFoundDeactivated()
		{
			var methods = ApiHost.Service<PaymentMethodService>();
			var method = methods.Any(new CreatePaymentMethod { CustomKey = "PM" + Tag, Name = "Card " + Tag, Active = true });
			Assert.Equal("Card " + Tag, methods.Any(new GetPaymentMethodByKey { Key = "PM" + Tag }).Name);
			Assert.Single(methods.Any(new GetPaymentMethods { CustomKey = "PM" + Tag }).Results);
			methods.Any(new DeactivatePaymentMethod { ID = method.ID.Value });
			Assert.Empty(methods.Any(new GetPaymentMethods { CustomKey = "PM" + Tag }).Results);

			var payments = ApiHost.Service<PaymentService>();
			var payment = payments.Any(new CreatePayment { CustomKey = "PAY" + Tag, Amount = 25m, ReferenceNo = "REF" + Tag, Active = true });
			Assert.Equal(payment.ID, payments.Any(new CheckPaymentExistsByKey { Key = "PAY" + Tag }));
			Assert.Equal(30m, payments.Any(new UpdatePayment { ID = payment.ID, CustomKey = "PAY" + Tag, Amount = 30m, Active = true }).Amount);
			Assert.Equal(30m, payments.Any(new GetPaymentByKey { Key = "PAY" + Tag }).Amount);
			Assert.True(payments.Any(new DeactivatePayment { ID = payment.ID.Value }));
			Assert.Empty(payments.Any(new GetPayments { CustomKey = "PAY" + Tag }).Results);
		}

		[Fact]
		public void J38_WalletCard_DeclinedByTheStandIn_ApprovedStoredListedDeactivated()
		{
			var session = SalesApiTests.NewSession();
			var account = sales.SignIn(session);
			int address;
			using (var db = new MileTroEntities())
			{
				var a = db.AccountAddresses.Add(new AccountAddress { AccountID = account, Name = "Home", Active = true, CreatedDate = DateTime.Now, Address = new Address { Name = "Ann Lee", Street1 = "1 Road", City = "Town", Active = true, CreatedDate = DateTime.Now } });
				db.SaveChanges();
				address = a.ID;
			}
			Func<WalletService> wallet = () => SalesApiTests.On<WalletService>(session);
			var card = new CreateCreditCard { AccountID = account, AccountAddressID = address, CreditCardNumber = "4111111111111111", ExpirationMonth = 12, ExpirationYear = 2030, CardType = "Visa", Active = true };
			Assert.Null(wallet().Any(card));
			Assert.Empty(wallet().Any(new GetCurrentAccountWallet()));
			StandIn.Approve = true;
			try { Assert.NotNull(wallet().Any(card)); }
			finally { StandIn.Approve = false; }
			var stored = wallet().Any(new GetCurrentAccountWallet()).Single();
			Assert.False(wallet().Any(new DeactivateCreditCard { ID = stored.ID.Value }));
			StandIn.Approve = true;
			try { Assert.True(wallet().Any(new DeactivateCreditCard { ID = stored.ID.Value })); }
			finally { StandIn.Approve = false; }
			Assert.Empty(wallet().Any(new GetCurrentAccountWallet()));
		}

		[Fact]
		public void J39_SubscriptionCreatedListedForTheAccountUpdatedDeactivated()
		{
			var session = SalesApiTests.NewSession();
			var account = sales.SignIn(session);
			Func<SubscriptionService> subscriptions = () => SalesApiTests.On<SubscriptionService>(session);
			var created = subscriptions().Any(new CreateSubscription { CustomKey = "SUB" + Tag, AccountID = account, Fee = 9.5m, StartsOn = DateTime.Today, MemberSince = DateTime.Today, BillingPeriodsTotal = 12, RepeatTypeID = 1, Active = true });
			Assert.Equal(created.ID, subscriptions().Any(new CheckSubscriptionExistsByKey { Key = "SUB" + Tag }));
			Assert.Equal(9.5m, subscriptions().Any(new GetCurrentAccountSubscriptions()).Single().Fee);
			Assert.Equal(12m, subscriptions().Any(new UpdateSubscription { ID = created.ID, CustomKey = "SUB" + Tag, AccountID = account, Fee = 12m, StartsOn = DateTime.Today, MemberSince = DateTime.Today, RepeatTypeID = 1, Active = true }).Fee);
			Assert.Equal(12m, subscriptions().Any(new GetSubscriptionByKey { Key = "SUB" + Tag }).Fee);
			Assert.True(subscriptions().Any(new DeactivateSubscription { ID = created.ID.Value }));
			Assert.Empty(subscriptions().Any(new GetSubscriptions { AccountID = account }));
		}
	}
}
