using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Core.Enums;
using MileTro.Framework.Discounts;
using MileTro.Framework.Ordering;
using MileTro.Framework.Shopping;
using Checkout = MileTro.Framework.Shopping.Checkout;
using MileTro.Integration.Payment;
using MileTro.Models;
using ServiceStack;
using ServiceStack.Web;
using Xunit;

namespace MileTro.Tests.Api
{
	public class SalesApiTests
	{
		internal readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		/// <summary>A shopper's session: each call is a new request (a new service) on the same session and cart.</summary>
		internal static IRequest NewSession() => ApiHost.Service<CartService>().Request;
		internal static T On<T>(IRequest session) where T : ServiceStack.Service, new() => new T { Request = session };

		internal int NewProduct(string key, decimal price, Action<Product> more = null)
		{
			using (var db = new MileTroEntities())
			{
				if (!db.CartTypes.Any(t => t.Name == "Cart")) db.CartTypes.Add(new CartType { Name = "Cart", Active = true, CreatedDate = DateTime.Now });
				var p = db.Products.Add(new Product { CustomKey = key + Tag, Name = "G4 " + key + Tag, SeoUrl = "g4-" + key.ToLower() + Tag, PriceBase = price, IsVisible = true, Active = true, CreatedDate = DateTime.Now });
				more?.Invoke(p);
				db.SaveChanges();
				return p.ID;
			}
		}

		/// <summary>A user of a new account, signed in on the service's session.</summary>
		internal int SignIn(IRequest session, bool onHold = false)
		{
			var name = "g4user" + Guid.NewGuid().ToString("N").Substring(0, 8);
			using (var db = new MileTroEntities())
			{
				var account = db.Accounts.Add(new Account { CustomKey = name, Name = name, IsOnHold = onHold, TypeID = 1, StatusID = 1, Active = true, CreatedDate = DateTime.Now });
				db.Users.Add(new User { UserName = name, CustomKey = name, Account = account, TypeID = 1, StatusID = 1, Active = true, CreatedDate = DateTime.Now,
					Contact = new Contact { FirstName = "Ann", LastName = "Lee", Email1 = name + "@localhost", Active = true, CreatedDate = DateTime.Now } });
				db.SaveChanges();
			}
			On<CartService>(session).SessionBag["UserName"] = name;
			using (var db = new MileTroEntities()) return db.Accounts.Single(a => a.CustomKey == name).ID;
		}

		static T CheckoutOf<T>(string email) where T : CheckoutModel, new() => new T
		{
			Billing = new ContactModel { FirstName = "Ann", LastName = "Lee", Email1 = email, Address = new AddressModel { Street1 = "1 Road", City = "Town" } },
			IsSameAsBilling = true, CardNumber = "4111111111111111",
		};

		[Fact]
		public void J27_CartItemsAddedUpdatedRemoved_DiscountCodeApplied()
		{
			var strips = NewProduct("STRIP", 10m);
			var meter = NewProduct("MTR", 30m);
			var session = NewSession();
			Func<CartService> cart = () => On<CartService>(session);
			Assert.Equal(strips, cart().Any(new AddCartItem { ProductID = strips, Quantity = 2 }).ProductID);
			cart().Any(new AddCartItems { Items = new List<SalesItemBaseModel> { new SalesItemBaseModel { ProductID = meter, Quantity = 1 } } });
			Assert.Equal(5m, cart().Any(new UpdateCartItem { ID = strips, Quantity = 5 }).Quantity);
			Assert.Equal(80m, cart().Any(new GetCurrentCart()).Totals.SubTotal);
			Assert.True(cart().Post(new RemoveCartItemByProductIDAndType { ProductID = meter, TypeName = "Cart" }));
			Assert.Equal(new[] { strips }, cart().Any(new GetCurrentCartItems()).Select(i => i.ProductID.Value));

			var code = "G4OFF" + Tag;
			On<DiscountService>(session).Any(new CreateDiscount { Name = "G4 " + Tag, DiscountTypeID = (int)DiscountType.OrderAmount, ValueType = 1, Value = 10m, Enable = true, Codes = new List<DiscountModel> { new DiscountModel { Code = code } } });
			var applied = cart().Any(new AddDiscount { Code = code });
			Assert.True(applied.Valid, applied.Message);
			var discounted = cart().Any(new GetCurrentCart());
			Assert.Contains(discounted.Discounts, d => d.Name == "G4 " + Tag);
			Assert.Equal(40m, discounted.Totals.Total);
			Assert.Throws<ArgumentException>(() => cart().Any(new AddDiscount { Code = "NONE" + Tag }));
		}

		[Fact]
		public void J30_DiscountCreatedUpdatedDisabledEnabled()
		{
			var discounts = ApiHost.Service<DiscountService>();
			var created = discounts.Any(new CreateDiscount { Name = "G4D " + Tag, DiscountTypeID = (int)DiscountType.OrderAmount, ValueType = 1, Value = 5m, Enable = true, Codes = new List<DiscountModel> { new DiscountModel { Code = "G4D" + Tag } } });
			var id = created.ID.Value;
			Assert.Equal("G4D" + Tag, discounts.Any(new GetDiscountDefinition { ID = id }).Codes.Single().Code);
			discounts.Any(new UpdateDiscount { ID = id, Name = "G4E " + Tag, DiscountTypeID = (int)DiscountType.OrderAmount, ValueType = 1, Value = 7m, Enable = true, Active = true });
			Assert.Equal(7m, discounts.Any(new GetDiscount { ID = id }).Value);
			Assert.Contains(discounts.Any(new GetDiscountDefinitions { SearchTerm = "G4E " + Tag }), d => d.ID == id);
			discounts.Any(new DisableDiscount { ID = id });
			Assert.Null(discounts.Any(new GetDiscount { ID = id }));
			Assert.DoesNotContain(discounts.Any(new GetDiscountDefinitions { SearchTerm = "G4E " + Tag, Active = true }), d => d.ID == id);
			discounts.Any(new EnableDiscount { ID = id });
			Assert.Equal("G4E " + Tag, discounts.Any(new GetDiscount { ID = id }).Name);
		}

		[Fact]
		public void J29_Checkout_DeclinedByTheStandIn_OnHoldRefused_ApprovedMakesAnOrder()
		{
			var session = NewSession();
			SignIn(session);
			On<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("PAID", 25m), Quantity = 1 });
			Func<CheckoutService> checkout = () => On<CheckoutService>(session);
			int orders;
			using (var db = new MileTroEntities()) orders = db.SalesOrders.Count();
			var declined = checkout().Any(CheckoutOf<Checkout>("ann@localhost"));
			Assert.False(declined.Succeeded);
			Assert.Null(declined.OrderID);
			Assert.False(checkout().Any(CheckoutOf<PaypalCheckout>("ann@localhost")).Succeeded);
			using (var db = new MileTroEntities()) Assert.Equal(orders, db.SalesOrders.Count());

			StandIn.Approve = true;
			try
			{
				using (var server = netDumbster.smtp.SimpleSmtpServer.Start(2525))
				{
					var approved = checkout().Any(CheckoutOf<Checkout>("ann" + Tag + "@localhost"));
					Assert.True(approved.Succeeded, approved.ErrorMessage);
					for (var i = 0; i < 100 && server.ReceivedEmailCount == 0; i++) System.Threading.Thread.Sleep(100);
					Assert.Equal("ann" + Tag + "@localhost", server.ReceivedEmail.First().ToAddresses.First().Address);
					Assert.Equal(25m, On<SalesOrderService>(session).Any(new GetSalesOrder { ID = approved.OrderID.Value }).Totals.SubTotal);
				}

				On<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("PAYPAL", 12m), Quantity = 1 });
				var token = checkout().Any(CheckoutOf<PaypalCheckout>("ann@localhost")).Token;
				var paid = checkout().Any(new PaypalCheckoutReturn { Token = token, PayerID = "PAYER" + Tag });
				Assert.True(paid.Succeeded, paid.ErrorMessage);
				Assert.Equal(12m, On<SalesOrderService>(session).Any(new GetSalesOrder { ID = paid.OrderID.Value }).Totals.SubTotal);

				var held = NewSession();
				SignIn(held, onHold: true);
				On<CartService>(held).Any(new AddCartItem { ProductID = NewProduct("HELD", 5m), Quantity = 1 });
				Assert.Contains("on hold", On<CheckoutService>(held).Any(CheckoutOf<Checkout>("held@localhost")).ErrorMessage);
			}
			finally { StandIn.Approve = false; }
		}
	}
}
