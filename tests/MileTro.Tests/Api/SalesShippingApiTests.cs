using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Framework.Shipping;
using MileTro.Framework.Shopping;
using MileTro.Models;
using Xunit;

namespace MileTro.Tests.Api
{
	public class SalesApiTestsShipping
	{
		readonly SalesApiTests sales = new SalesApiTests();
		string Tag => sales.Tag;

		[Fact]
		public void J28_CartRatedFromItsPackagesAndTheCarrierMethods_RateApplied()
		{
			using (var db = new MileTroEntities())
			{
				var carrier = db.ShipCarriers.Add(new ShipCarrier { Name = "G4 Carrier " + Tag, IsOutbound = true, Active = true, CreatedDate = DateTime.Now });
				db.ShipCarrierMethods.Add(new ShipCarrierMethod { CustomKey = "GND" + Tag, Name = "Ground", ShipCarrier = carrier, Active = true, CreatedDate = DateTime.Now });
				db.ShipCarrierMethods.Add(new ShipCarrierMethod { CustomKey = "EXP" + Tag, Name = "Express", ShipCarrier = carrier, Active = true, CreatedDate = DateTime.Now });
				db.SaveChanges();
			}
			var boxed = sales.NewProduct("BOXED", 10m, p => p.Package = new Package { Name = "Box" + Tag, Weight = 4m, Width = 10m, Depth = 10m, Height = 5m, Active = true, CreatedDate = DateTime.Now });
			var session = SalesApiTests.NewSession();
			SalesApiTests.On<CartService>(session).Any(new AddCartItem { ProductID = boxed, Quantity = 1 });
			SalesApiTests.On<CartService>(session).Any(new UpdateCart { ShippingAddress = new AddressModel { Street1 = "2 Road", City = "Town", PostalCode = "12345", Active = true } });
			var rates = SalesApiTests.On<ShippingService>(session).Any(new GetCurrentCartShippingRates());
			var ground = rates.Single(r => r.OptionCode == "GND" + Tag);
			Assert.True(rates.Single(r => r.OptionCode == "EXP" + Tag).Rate > ground.Rate);
			Assert.True(SalesApiTests.On<ShippingService>(session).Any(new ApplyCurrentCartShippingRate { RateCustomKey = ground.OptionCode }));
			Assert.Equal(ground.Rate, SalesApiTests.On<CartService>(session).Any(new GetCurrentCart()).Totals.Shipping);
		}

		[Fact]
		public void J41_CarrierAndPackageCreatedFoundUpdatedDeactivated()
		{
			var carriers = ApiHost.Service<ShipCarrierService>();
			var carrier = carriers.Any(new CreateShipCarrier { CustomKey = "CAR" + Tag, Name = "G4 Car " + Tag, IsOutbound = true, Active = true });
			Assert.Equal(carrier.ID, carriers.Any(new CheckShipCarrierExistsByKey { Key = "CAR" + Tag }));
			Assert.Equal("G4 Car " + Tag, carriers.Any(new GetShipCarrierByKey { Key = "CAR" + Tag }).Name);
			Assert.Single(carriers.Any(new GetShipCarriers { Name = "G4 Car " + Tag }).Results);
			Assert.True(carriers.Any(new DeactivateShipCarrier { ID = carrier.ID.Value }));
			Assert.Empty(carriers.Any(new GetShipCarriers { Name = "G4 Car " + Tag }).Results);

			var packages = ApiHost.Service<ShippingPackageService>();
			var package = packages.Any(new CreateShippingPackage { Name = "G4Box" + Tag, Weight = 2m, Width = 3m, Height = 4m, Depth = 5m, Active = true });
			Assert.Equal(package.ID, packages.Any(new GetShippingPackageByName { Name = "G4Box" + Tag }).ID);
			Assert.Equal(6m, packages.Any(new UpdateShippingPackage { ID = package.ID, Name = package.Name, Weight = 6m, Width = 3m, Height = 4m, Depth = 5m, Active = true }).Weight);
			Assert.True(packages.Any(new DeactivateShippingPackage { ID = package.ID.Value }));
			Assert.Empty(packages.Any(new GetShippingPackages { Name = "G4Box" + Tag }).Results);
		}

		[Fact]
		public void J40_ShipmentCreatedFoundUpdatedDeactivated()
		{
			var shipping = ApiHost.Service<ShippingService>();
			int contact;
			using (var db = new MileTroEntities())
			{
				contact = db.Contacts.Add(new Contact { FirstName = "Ann", LastName = "Lee", Active = true, CreatedDate = DateTime.Now }).ID;
				db.SaveChanges();
				contact = db.Contacts.Local.Single(c => c.LastName == "Lee").ID;
			}
			var shipment = shipping.Any(new CreateShipment { CustomKey = "SHP" + Tag, CarrierName = "G4 Car " + Tag, ShipMethod = "Ground", TrackingNumber = "1Z" + Tag, Destination = "Town", OriginContactID = contact, DestinationContactID = contact, Active = true });
			Assert.Equal(shipment.ID, shipping.Any(new CheckShipmentExistsByKey { Key = "SHP" + Tag }));
			Assert.Equal("2Z" + Tag, shipping.Any(new UpdateShipment { ID = shipment.ID, CustomKey = shipment.CustomKey, ShipCarrierID = shipment.ShipCarrierID, ShipCarrierMethodID = shipment.ShipCarrierMethodID, TrackingNumber = "2Z" + Tag, Destination = "Town", OriginContactID = shipment.OriginContactID, DestinationContactID = shipment.DestinationContactID, Active = true }).TrackingNumber);
			Assert.Equal("2Z" + Tag, shipping.Any(new GetShipmentByKey { Key = "SHP" + Tag }).TrackingNumber);
			Assert.Single(shipping.Any(new GetShipments { CustomKey = "SHP" + Tag }).Results);
			Assert.True(shipping.Any(new DeactivateShipment { ID = shipment.ID.Value }));
			Assert.Empty(shipping.Any(new GetShipments { CustomKey = "SHP" + Tag }).Results);
		}
	}
}
