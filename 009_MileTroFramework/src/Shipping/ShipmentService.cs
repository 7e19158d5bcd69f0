/*
 * Holds only request types: searching and fetching shipments, and reading shipping rates for the
 * current cart.
 */
using System.Collections.Generic;
using MileTro.Models;
using MileTro.Interfaces.Models;
using MileTro.Workflow;
using ServiceStack;
using StructureMap;

namespace MileTro.Framework.Shipping
{
    #region Request/Response Objects

    /// <summary>
    /// The three search variants share ShipmentSearchModel and POST and differ only in path and
    /// declared return type; ForConnect declares a plain list rather than paged results.
    /// </summary>
    [Authenticate]
    [Route("/Shipping/Shipments", "POST", Summary = @"Use to get shipments in the system")]
    public class GetShipments : ShipmentSearchModel, IReturn<ShipmentPagedResults> { }

    [Authenticate]
    [Route("/Shipping/Shipments/ForConnect", "POST", Summary = @"Use to get shipments in the system")]
    public class GetShipmentsForConnect : ShipmentSearchModel, IReturn<List<ShipmentModel>> { }

    [Authenticate]
    [Route("/Shipping/Shipments/Listing", "POST", Summary = @"Use to get shipments in the system")]
    public class GetShipmentsAsListing : ShipmentSearchModel, IReturn<ShipmentPagedResults> { }

    /// <summary>
    /// The trailing /Key segment on the next route keeps key lookup apart from this ID lookup,
    /// which would otherwise have the same path shape.
    /// </summary>
    [Authenticate]
    [Route("/Shipping/Shipment/{ID}", "GET", Summary = @"Use to get shipment in the system")]
    public class GetShipment : ImplementsID, IReturn<ShipmentModel> { }

    [Authenticate]
    [Route("/Shipping/Shipment/{Key}/Key", "GET", Summary = @"Use to get shipment in the system")]
    public class GetShipmentByKey : ImplementsKey, IReturn<ShipmentModel> { }

    /// <summary>
    /// Unlike the other request types here, this one carries no [Authenticate] attribute and takes
    /// only an optional cart type name.
    /// </summary>
    [Route("/Cart/Current/ShippingRates/", "GET", Summary = "Use to get shipping rates for the current cart.")]
    public class GetCurrentCartShippingRates : IReturn<List<Integration.Shipping.ShipmentRate>>
    {
        [ApiMember(Name = "TypeName", Description = "Cart Type Name", IsRequired = false)]
        public string TypeName { get; set; }
    }

    #endregion
}
