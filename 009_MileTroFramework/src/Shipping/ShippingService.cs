using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers.Shipments;
using MileTro.Integration.Shipping;
using MileTro.Models;
using MileTro.Service.Integrations;
using ServiceStack;

namespace MileTro.Framework.Shipping
{
	/// <summary>
	/// Shipping Service
	/// </summary>
	public class ShippingService : MileTroServiceBase
	{
		private static IAddressModel ShipmentOrigin => new AddressModel
		{
			Name = System.Configuration.ConfigurationManager.AppSettings["Shipping Location"],
			Street1 = System.Configuration.ConfigurationManager.AppSettings["SystemValues.Shipping.OriginAddress"],
			City = System.Configuration.ConfigurationManager.AppSettings["SystemValues.Shipping.OriginCity"],
			PostalCode = System.Configuration.ConfigurationManager.AppSettings["SystemValues.Shipping.OriginZip"],
			StateProvinceCode = System.Configuration.ConfigurationManager.AppSettings["SystemValues.Shipping.OriginState"],
			CountryCode = System.Configuration.ConfigurationManager.AppSettings["SystemValues.Shipping.OriginCountry"],
		};

		/// <summary>
		/// Use to get shipping rates
		/// </summary>
		public List<ShipmentRate> Any(GetCurrentCartShippingRates request)
		{
			PickupCartCookie();
			var rates = Workflows.Carts.GetShipmentRates(SessionCartGuid, request.TypeName ?? "Cart", ShipmentOrigin);
			return rates?.Cast<ShipmentRate>().ToList();
		}

		/// <summary>
		/// Use to apply shipping rate to current cart.
		/// </summary>
		/// <returns>Whether successful</returns>
		public bool Any(ApplyCurrentCartShippingRate request)
		{
			return Workflows.Shipments.ApplyShippingRateToCart(request.RateCustomKey, SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", CurrentAccount, new TaxProvider(), new ShipmentProvider(), ShipmentOrigin);
		}

		/// <summary>
		/// Use to search shipments.
		/// </summary>
		public ShipmentPagedResults Any(GetShipments request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Use to search shipments for Connect processing.
		/// </summary>
		public List<ShipmentModel> Any(GetShipmentsForConnect request)
		{
			int count;
			int recordCount;
			var response = Workflows.Shipments.Search(request, false, out count, out recordCount);
			return response.Cast<ShipmentModel>().ToList();
		}

		/// <summary>
		/// Use to search shipments.
		/// </summary>
		/// <returns>Paged results of shipment listings.</returns>
		public ShipmentPagedResults Any(GetShipmentsAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Use to get shipment
		/// </summary>
		public ShipmentModel Any(GetShipment request)
		{
			return (ShipmentModel)Workflows.Shipments.Get(request.ID);
		}

		/// <summary>
		/// Use to get shipment
		/// </summary>
		public ShipmentModel Any(GetShipmentByKey request)
		{
			return (ShipmentModel)Workflows.Shipments.Get(request.Key);
		}


		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not).
		/// </summary>
		/// <returns>ID of the Shipment with that Key or null if one does not exist.</returns>
		public int? Any(CheckShipmentExistsByKey request)
		{
			return Workflows.Shipments.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// Use to deactivate an shipment
		/// </summary>
		public bool Any(DeactivateShipment request)
		{
			return Workflows.Shipments.Deactivate(request.ID);
		}

		/// <summary>
		/// Use to create a shipment
		/// </summary>
		public ShipmentModel Any(CreateShipment request)
		{
			return (ShipmentModel)Workflows.Shipments.Create(request);
		}

		/// <summary>
		/// Use to update a shipment
		/// </summary>
		public ShipmentModel Any(UpdateShipment request)
		{
			return (ShipmentModel)Workflows.Shipments.Update(request);
		}
	}

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Shipping/Shipment/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckShipmentExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to get shipping rates for the current cart.
	/// </summary>
	[Route("/Cart/Current/ShippingRates/Apply", "POST", Summary = "Use to get shipping rates for the current cart.")]
	public class ApplyCurrentCartShippingRate : IReturn<bool>
	{
		/// <summary>
		/// Rate Custom Key
		/// </summary>
		[ApiMember(Name = "RateCustomKey", Description = "Rate Custom Key", IsRequired = false)]
		public string RateCustomKey { get; set; }

		/// <summary>
		/// Requested Ship Date
		/// </summary>
		[ApiMember(Name = "RequestedShipDate", Description = "Requested Ship Date", IsRequired = false)]
		public DateTime? RequestedShipDate { get; set; }

		/// <summary>
		/// Cart Type Name
		/// </summary>
		[ApiMember(Name = "TypeName", Description = "Cart Type Name", IsRequired = false)]
		public string TypeName { get; set; }
	}

	/// <summary>
	/// Use to create shipment in the system
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Shipment/", "POST", Summary = "Use to create shipment in the system")]
	public class CreateShipment : ShipmentModel, IReturn<ShipmentModel> { }

	/// <summary>
	/// Use to update shipment in the system
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Shipment/{ID}", "POST", Summary = "Use to update shipment in the system")]
	public class UpdateShipment : ShipmentModel, IReturn<ShipmentModel> { }

	/// <summary>
	/// Use to remove shipment in the system
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Shipment/{ID}/Deactivate", "POST", Summary = "Use to remove shipment in the system")]
	public class DeactivateShipment : ImplementsID, IReturn<bool> { }
}
