/*
 * xUnit tests that drive the cart, discount, shipping, checkout and order services through
 * ServiceStack service instances against a real MileTro database. Each test seeds its own rows,
 * through Db directly or through the services, with names and keys suffixed by Tag so that lookups
 * find only this run's rows. Calls made with the same IRequest share one session and so one cart.
 * The checkout test switches the static StandIn.Approve flag and always restores it afterwards, so
 * that other tests keep seeing it as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Core.Enums;
using MileTro.DataModel;
using MileTro.Framework.Discounts;
using MileTro.Framework.Ordering;
using MileTro.Framework.Shipping;
using MileTro.Framework.Shopping;
using MileTro.Integration.Payment;
using MileTro.Models;
using netDumbster.smtp;
using ServiceStack;
using ServiceStack.Web;
using Xunit;
using Checkout = MileTro.Framework.Shopping.Checkout;

namespace MileTro.Tests.Api
{
	/// <summary>Shopping and shipping; the helpers of the Sales tests.</summary>
	public class SalesApiTests
	{
		/// <summary>
		/// The first 8 hex characters of a new GUID. xUnit builds a fresh class instance for each
		/// test, so each test gets its own suffix.
		/// </summary>
		internal readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		/// <summary>A service on a session (a new request each call, as served), else on a session of its own.</summary>
		internal static T S<T>(IRequest session = null) where T : ServiceStack.Service, new() => session == null ? ApiHost.Service<T>() : new T { Request = session };
		/// <summary>
		/// Each call serves a new CartService and keeps its request, so two calls give two separate
		/// carts.
		/// </summary>
		internal static IRequest NewSession() => S<CartService>().Request;

		/// <summary>
		/// The add callback must return an entity that has an ID property, because ID is bound at
		/// run time through dynamic. It is read after SaveChanges so that the database-generated
		/// key is filled in.
		/// </summary>
		internal static int Db(Func<MileTroEntities, object> add)
		{
			using (var db = new MileTroEntities())
			{
				dynamic row = add(db);
				db.SaveChanges();
				return row.ID;
			}
		}

		/// <summary>
		/// Answers the product's ID. For key "STRIP" and Tag "ab12cd34" the CustomKey is
		/// "STRIPab12cd34" and the SeoUrl is "g4-stripab12cd34"; only the key is lowercased,
		/// because Tag is already lowercase hex.
		/// </summary>
		internal int NewProduct(string key, decimal price, Package package = null) => Db(db =>
			db.Products.Add(new Product { CustomKey = key + Tag, Name = "G4 " + key + Tag, SeoUrl = "g4-" + key.ToLower() + Tag, PriceBase = price, Package = package, IsVisible = true, Active = true, CreatedDate = DateTime.Now }));

		/// <summary>Signs a user of a new account in on the session; answers the account's ID.</summary>
		internal static int SignIn(IRequest session, bool onHold = false)
		{
			// The name is random per call, independent of Tag, so one test can sign in several
			// users.
			var name = "g4user" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// The session is marked with the user name before the user row is saved; later
			// services on this session look the user up by that name.
			S<CartService>(session).SessionBag["UserName"] = name;
			// The lambda returns the new Account, so Db answers the account's ID rather than the
			// user's.
			return Db(db => db.Users.Add(new User
			{
				UserName = name, CustomKey = name, TypeID = 1, StatusID = 1, Active = true, CreatedDate = DateTime.Now,
				Account = new Account { CustomKey = name, Name = name, IsOnHold = onHold, TypeID = 1, StatusID = 1, Active = true, CreatedDate = DateTime.Now },
				Contact = new Contact { FirstName = "Ann", LastName = "Lee", Email1 = name + "@localhost", Active = true, CreatedDate = DateTime.Now },
			}).Account);
		}

		/// <summary>
		/// Generic so that Checkout and PaypalCheckout get the same billing contact;
		/// IsSameAsBilling makes billing stand in as the shipping contact.
		/// </summary>
		static T CheckoutOf<T>(string email) where T : CheckoutModel, new() => new T
		{
			Billing = new ContactModel { FirstName = "Ann", LastName = "Lee", Email1 = email, Address = new AddressModel { Street1 = "1 Road", City = "Town" } },
			IsSameAsBilling = true, CardNumber = "4111111111111111",
		};

		/// <summary>
		/// An order-amount discount of Value 10 with one code; the cart test below expects it to
		/// take 10 off the total.
		/// </summary>
		static CreateDiscount NewDiscount(string name, string code) => new CreateDiscount { Name = name, DiscountTypeID = (int)DiscountType.OrderAmount, ValueType = 1, Value = 10m, Enable = true, Codes = new List<DiscountModel> { new DiscountModel { Code = code } } };

		[Fact]
		public void CartItemsAddedUpdatedRemoved_DiscountCodeApplied_InvalidCodeRefused()
		{
			int strips = NewProduct("STRIP", 10m), meter = NewProduct("MTR", 30m);
			var other = NewSession();
			// The other session gets the meter too, so the removal below can be shown to touch
			// only the calling session's cart.
			S<CartService>(other).Any(new AddCartItem { ProductID = meter, Quantity = 1 });
			var session = NewSession();
			Assert.Equal(strips, S<CartService>(session).Any(new AddCartItem { ProductID = strips, Quantity = 2 }).ProductID);
			S<CartService>(session).Any(new AddCartItems { Items = new List<SalesItemBaseModel> { new SalesItemBaseModel { ProductID = meter, Quantity = 1 } } });
			// UpdateCartItem is keyed by the product ID here; strips go from 2 to 5.
			Assert.Equal(5m, S<CartService>(session).Any(new UpdateCartItem { ID = strips, Quantity = 5 }).Quantity);
			// 5 strips at 10 plus 1 meter at 30 gives 80.
			Assert.Equal(80m, S<CartService>(session).Any(new GetCurrentCart()).Totals.SubTotal);
			Assert.True(S<CartService>(session).Post(new RemoveCartItemByProductIDAndType { ProductID = meter, TypeName = "Cart" }));
			Assert.Single(S<CartService>(other).Any(new GetCurrentCartItems())); // only the current session's cart loses it
			Assert.Equal(new[] { strips }, S<CartService>(session).Any(new GetCurrentCartItems()).Select(i => i.ProductID.Value));
			// The Wish cart type is created only if missing, so repeated runs reuse one row.
			using (var db = new MileTroEntities()) if (!db.CartTypes.Any(t => t.Name == "Wish")) { db.CartTypes.Add(new CartType { Name = "Wish", Active = true, CreatedDate = DateTime.Now }); db.SaveChanges(); }
			S<CartService>(session).Any(new AddCartItems { TypeName = "Wish", Items = new List<SalesItemBaseModel> { new SalesItemBaseModel { ProductID = meter, Quantity = 1 } } });
			Assert.Equal(new int?[] { meter }, S<CartService>(session).Any(new UpdateCartItems { TypeName = "Wish", Items = new List<SalesItemBaseModel> { new SalesItemBaseModel { ProductID = meter, Quantity = 2 } } }).Select(i => i.ProductID)); // the wish list's items
			// The Cart-typed removal must leave the Wish list's meter in place while the current
			// cart goes back to strips alone.
			S<CartService>(session).Any(new AddCartItem { ProductID = meter, Quantity = 1 }); // added again and removed again
			Assert.True(S<CartService>(session).Post(new RemoveCartItemByProductIDAndType { ProductID = meter, TypeName = "Cart" }));
			Assert.Equal(new[] { strips }, S<CartService>(session).Any(new GetCurrentCartItems()).Select(i => i.ProductID.Value));

			S<DiscountService>().Any(NewDiscount("G4 " + Tag, "G4OFF" + Tag));
			var applied = S<CartService>(session).Any(new AddDiscount { Code = "G4OFF" + Tag });
			Assert.True(applied.Valid, applied.Message);
			// After the meter is removed the subtotal is 5 × 10 = 50, and the 10-off code gives
			// 40.
			Assert.Equal(40m, S<CartService>(session).Any(new GetCurrentCart()).Totals.Total);
			// The fee is passed as a string with a currency sign; 40 + 5 gives 45.
			Assert.True(S<CartService>(session).Any(new AddBufferFeeToCart { AmountToFee = "$5" }));
			Assert.Equal(45m, S<CartService>(session).Any(new GetCurrentCart()).Totals.Total);
			// An unknown code throws rather than answering Valid = false.
			Assert.Throws<ArgumentException>(() => S<CartService>(session).Any(new AddDiscount { Code = "NONE" + Tag }));

			// A second session reuses the same code: 3 pens at 4 give a subtotal of 12, so the 10
			// off applies.
			var small = NewSession(); int pens = NewProduct("PEN", 4m);
			S<CartService>(small).Any(new AddCartItem { ProductID = pens, Quantity = 3 });
			Assert.True(S<CartService>(small).Any(new AddDiscount { Code = "G4OFF" + Tag }).Valid);
			S<CartService>(small).Any(new UpdateCartItem { ID = pens, Quantity = 2 });
			S<CartService>(small).Any(new GetCurrentCart());
			Assert.Equal(8m, S<CartService>(small).Any(new GetCurrentCart()).Totals.Total); // the 10 off above the subtotal of 8 is dropped
		}

		[Fact]
		public void CartRatedFromItsPackagesAndTheCarrierMethods_RateApplied()
		{
			// One outbound carrier with two methods; Db answers the Express method's ID, which is
			// not used.
			Db(db =>
			{
				var carrier = new ShipCarrier { Name = "G4 Carrier " + Tag, IsOutbound = true, Active = true, CreatedDate = DateTime.Now };
				db.ShipCarrierMethods.Add(new ShipCarrierMethod { CustomKey = "GND" + Tag, Name = "Ground", ShipCarrier = carrier, Active = true, CreatedDate = DateTime.Now });
				return db.ShipCarrierMethods.Add(new ShipCarrierMethod { CustomKey = "EXP" + Tag, Name = "Express", ShipCarrier = carrier, Active = true, CreatedDate = DateTime.Now });
			});
			var session = NewSession();
			// The product carries a 4-weight, 10×10×5 package, which the rating is expected to
			// use.
			S<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("BOXED", 10m, new Package { Name = "Box" + Tag, Weight = 4m, Width = 10m, Depth = 10m, Height = 5m, Active = true, CreatedDate = DateTime.Now }), Quantity = 1 });
			// Rates are only asked for after the cart has a shipping address with a postal code.
			S<CartService>(session).Any(new UpdateCart { ShippingAddress = new AddressModel { Street1 = "2 Road", City = "Town", PostalCode = "12345", Active = true } });
			var rates = S<ShippingService>(session).Any(new GetCurrentCartShippingRates());
			var ground = rates.Single(r => r.OptionCode == "GND" + Tag);
			Assert.True(rates.Single(r => r.OptionCode == "EXP" + Tag).Rate > ground.Rate);
			// The rate is chosen by its option code, which equals the method's CustomKey.
			Assert.True(S<ShippingService>(session).Any(new ApplyCurrentCartShippingRate { RateCustomKey = ground.OptionCode }));
			Assert.Equal(ground.Rate, S<CartService>(session).Any(new GetCurrentCart()).Totals.Shipping);
			var ship = NewDiscount("G4S " + Tag, "G4S" + Tag);
			// The same helper is reused but switched to a shipping-amount discount of 1, so
			// Discounts shows −1.
			ship.DiscountTypeID = (int)DiscountType.ShippingAmount; ship.Value = 1m;
			S<DiscountService>().Any(ship);
			Assert.True(S<CartService>(session).Any(new AddDiscount { Code = "G4S" + Tag }).Valid);
			Assert.Equal(-1m, S<CartService>(session).Any(new GetCurrentCart()).Totals.Discounts);
		}

		[Fact]
		public void CartTaxedFromTheTaxTablesOfItsShippingAddress()
		{
			Db(db =>
			{
				// The codes take only the first 2 characters of Tag, so they stay short and are
				// still mostly unique per run.
				var country = db.Countries.Add(new Country { Code = "Z" + Tag.Substring(0, 2), Name = "G4 Land " + Tag, Active = true, CreatedDate = DateTime.Now });
				var region = db.Regions.Add(new Region { Code = "R" + Tag.Substring(0, 2), Name = "G4 Region " + Tag, Country = country, Active = true, CreatedDate = DateTime.Now });
				db.TaxCountries.Add(new TaxCountry { Country = country, Rate = 0.05m, Active = true, CreatedDate = DateTime.Now });
				return db.TaxRegions.Add(new TaxRegion { Region = region, Rate = 0.0125m, Active = true, CreatedDate = DateTime.Now }).Region;
			});
			Region taxed;
			// The region is read back to get its CountryID, which Db's answer (the region ID) does
			// not give.
			using (var db = new MileTroEntities()) taxed = db.Regions.Single(r => r.Name == "G4 Region " + Tag);
			var session = NewSession();
			S<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("TAXED", 25m), Quantity = 4 });
			S<CartService>(session).Any(new UpdateCart { ShippingAddress = new AddressModel { Street1 = "3 Road", City = "Town", CountryID = taxed.CountryID, RegionID = taxed.ID, Active = true } });
			var totals = S<CartService>(session).Any(new GetCurrentCart()).Totals;
			Assert.Equal(100m, totals.SubTotal);
			// The country and region rates add up: 100 × (0.05 + 0.0125) = 6.25.
			Assert.Equal(6.25m, totals.Tax);
		}

		[Fact]
		public void Checkout_DeclinedByTheStandIn_OnHoldRefused_ApprovedMakesAnOrderAndMailsIt()
		{
			var session = NewSession();
			SignIn(session);
			S<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("PAID", 25m), Quantity = 1 });
			int orders;
			// The order count is taken first, so the declined attempts can be shown to create no
			// order.
			using (var db = new MileTroEntities()) orders = db.SalesOrders.Count();
			var declined = S<CheckoutService>(session).Any(CheckoutOf<Checkout>("ann@localhost"));
			Assert.False(declined.Succeeded || declined.OrderID != null);
			Assert.False(S<CheckoutService>(session).Any(CheckoutOf<PaypalCheckout>("ann@localhost")).Succeeded);
			using (var db = new MileTroEntities()) Assert.Equal(orders, db.SalesOrders.Count());

			// StandIn.Approve is static, and the finally block resets it even when an assertion
			// fails.
			StandIn.Approve = true;
			try
			{
				// The SMTP server listens on the host's configured port and captures the
				// confirmation mail; it is disposed before the PayPal part.
				using (var server = SimpleSmtpServer.Start(ApiHost.SmtpPort))
				{
					S<DiscountService>().Any(NewDiscount("G4Q " + Tag, "G4Q" + Tag)); // a discount's ID is not its applied row's
					S<DiscountService>().Any(NewDiscount("G4P " + Tag, "G4P" + Tag));
					S<CartService>(session).Any(new AddDiscount { Code = "G4P" + Tag });
					var shown = S<CartService>(session).Any(new GetCurrentCart()).Totals;
					var approved = S<CheckoutService>(session).Any(CheckoutOf<Checkout>("ann" + Tag + "@localhost"));
					var order = S<SalesOrderService>().Any(new GetSalesOrder { ID = approved.OrderID.Value });
					// 25 − 10 gives 15, and the order's discount total must match what the cart
					// showed before checkout.
					Assert.Equal(new[] { 25m, shown.Discounts, 15m }, new[] { order.Totals.SubTotal, order.Totals.Discounts, order.Totals.Total });
					Assert.Equal("G4P " + Tag, order.Discounts.Single().Name);
					Assert.Contains("Your order ann" + Tag + "@localhost", SalesApiTestsMail.Received(server, Tag, 1));
					// The checkout's billing contact becomes the user's recent billing address.
					Assert.Equal("Lee", S<Framework.CurrentUser.CurrentUserService>(session).Any(new Framework.CurrentUser.GetCurrentUserRecentAddresses()).BillingContact.LastName);
				}
				// A subtotal of 12 below shows that the approved checkout emptied the cart of the
				// 25 product.
				S<CartService>(session).Any(new AddCartItem { ProductID = NewProduct("PAYPAL", 12m), Quantity = 1 });
				// The PayPal checkout answers a token, and the return call with that token and a
				// payer ID completes the order.
				var token = S<CheckoutService>(session).Any(CheckoutOf<PaypalCheckout>("ann@localhost")).Token;
				var paid = S<CheckoutService>(session).Any(new PaypalCheckoutReturn { Token = token, PayerID = "PAYER" + Tag });
				Assert.Equal(12m, S<SalesOrderService>().Any(new GetSalesOrder { ID = paid.OrderID.Value }).Totals.SubTotal);

				var held = NewSession();
				SignIn(held, onHold: true);
				S<CartService>(held).Any(new AddCartItem { ProductID = NewProduct("HELD", 5m), Quantity = 1 });
				// A signed-in user whose account IsOnHold is refused with an error that mentions
				// the hold.
				Assert.Contains("on hold", S<CheckoutService>(held).Any(CheckoutOf<Checkout>("held@localhost")).ErrorMessage);
			}
			finally { StandIn.Approve = false; }
		}

		[Fact]
		public void DiscountCreatedUpdatedDisabledEnabled()
		{
			var discounts = S<DiscountService>();
			// The discount ID comes from the create response and is reused for every later call.
			var id = discounts.Any(NewDiscount("G4D " + Tag, "G4D" + Tag)).ID.Value;
			Assert.Equal("G4D" + Tag, S<DiscountService>().Any(new GetDiscountDefinition { ID = id }).Codes.Single().Code);
			discounts.Any(new UpdateDiscount { ID = id, Name = "G4E " + Tag, DiscountTypeID = (int)DiscountType.OrderAmount, ValueType = 1, Value = 7m, Enable = true, Active = true });
			Assert.Equal(7m, discounts.Any(new GetDiscount { ID = id }).Value);
			Assert.Contains(discounts.Any(new GetDiscountDefinitions { SearchTerm = "G4E " + Tag }), d => d.ID == id);
			// The same search filtered to inactive rows finds nothing, because the discount is
			// active.
			Assert.Empty(discounts.Any(new GetDiscountDefinitions { SearchTerm = "G4E " + Tag, Active = false }));
			discounts.Any(new DisableDiscount { ID = id });
			// A disabled discount is not returned by GetDiscount, while EnableDiscount brings it
			// back with the updated name.
			Assert.Null(discounts.Any(new GetDiscount { ID = id }));
			discounts.Any(new EnableDiscount { ID = id });
			Assert.Equal("G4E " + Tag, discounts.Any(new GetDiscount { ID = id }).Name);
		}

		[Fact]
		public void ShipmentCreatedUpdatedFoundDeactivated()
		{
			var contact = Db(db => db.Contacts.Add(new Contact { FirstName = "Ann", LastName = "Lee", Active = true, CreatedDate = DateTime.Now }));
			var shipping = S<ShippingService>();
			var shipment = shipping.Any(new CreateShipment { CustomKey = "SHP" + Tag, CarrierName = "G4 Car " + Tag, ShipMethod = "Ground", TrackingNumber = "1Z" + Tag, OriginContactID = contact, DestinationContactID = contact, Active = true });
			// The existence check by key answers the shipment's ID.
			Assert.Equal(shipment.ID, shipping.Any(new CheckShipmentExistsByKey { Key = "SHP" + Tag }));
			// Without a CarrierName, no carrier is attached.
			Assert.Null(shipping.Any(new CreateShipment { CustomKey = "SHN" + Tag, TrackingNumber = "3Z" + Tag, OriginContactID = contact, DestinationContactID = contact, Active = true }).ShipCarrierID); // no carrier given
			var type = S<ShipmentTypeService>().Any(new CreateShipmentType { Name = "G13 Freight" + Tag, Active = true }).ID;
			// The carrier and method IDs from the first shipment are passed back, and the type and
			// tracking number change.
			shipping.Any(new UpdateShipment { ID = shipment.ID, TypeID = type, CustomKey = "SHP" + Tag, ShipCarrierID = shipment.ShipCarrierID, ShipCarrierMethodID = shipment.ShipCarrierMethodID, TrackingNumber = "2Z" + Tag, OriginContactID = contact, DestinationContactID = contact, Active = true });
			Assert.Equal("2Z" + Tag, shipping.Any(new GetShipmentByKey { Key = "SHP" + Tag }).TrackingNumber);
			Assert.Single(S<ShippingService>().Any(new GetShipments { TypeID = type }).Results);
			// Filters are combined, so a wrong tracking number empties a type match.
			Assert.Empty(shipping.Any(new GetShipments { TypeID = type, TrackingNumber = "none" }).Results);
			Assert.True(shipping.Any(new DeactivateShipment { ID = shipment.ID.Value }));
			// A deactivated shipment no longer appears in searches by its key.
			Assert.Empty(shipping.Any(new GetShipments { CustomKey = "SHP" + Tag }).Results);
		}

		[Fact]
		public void CarrierAndPackageCreatedFoundUpdatedDeactivated()
		{
			var carriers = S<ShipCarrierService>();
			var carrier = carriers.Any(new CreateShipCarrier { CustomKey = "CAR" + Tag, Name = "G4 Car " + Tag, IsOutbound = true, Active = true });
			Assert.Equal("G4 Car " + Tag, carriers.Any(new GetShipCarrierByKey { Key = "CAR" + Tag }).Name);
			// After deactivation the carrier no longer appears in a search by its name.
			Assert.True(carriers.Any(new DeactivateShipCarrier { ID = carrier.ID.Value }));
			Assert.Empty(carriers.Any(new GetShipCarriers { Name = "G4 Car " + Tag }).Results);

			var packages = S<ShippingPackageService>();
			var package = packages.Any(new CreateShippingPackage { Name = "G4Box" + Tag, Weight = 2m, Width = 3m, Height = 4m, Depth = 5m, Active = true });
			// The update changes only the weight, from 2 to 6, and the lookup by name reads it
			// back.
			packages.Any(new UpdateShippingPackage { ID = package.ID, Name = package.Name, Weight = 6m, Width = 3m, Height = 4m, Depth = 5m, Active = true });
			Assert.Equal(6m, packages.Any(new GetShippingPackageByName { Name = "G4Box" + Tag }).Weight);
			Assert.True(packages.Any(new DeactivateShippingPackage { ID = package.ID.Value }));
			// A deactivated package drops out of searches by its name.
			Assert.Empty(packages.Any(new GetShippingPackages { Name = "G4Box" + Tag }).Results);
		}
	}
}
