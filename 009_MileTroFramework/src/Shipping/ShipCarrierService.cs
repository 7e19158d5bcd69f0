/*
 * Declares authenticated ServiceStack request types for shipping carriers, each bound by its route
 * and verb to a response type. The two POST search routes share one search model and return paged
 * results. The GET routes look up a single carrier by ID or by key, or check by key whether a
 * carrier exists.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Shipping
{
	[Authenticate]
	[Route("/Shipping/Carriers/", "POST", Summary = "Use to get shipping carriers in the system")]
	public class GetShipCarriers : ShipCarrierSearchModel, IReturn<ShipCarrierPagedResults>
	{
	}

	[Authenticate]
	[Route("/Shipping/Carriers/Listing", "POST", Summary = "Use to get shipping carriers in the system")]
	public class GetShipCarriersAsListing : ShipCarrierSearchModel, IReturn<ShipCarrierPagedResults>
	{
	}

	[Authenticate]
	[Route("/Shipping/Carrier/{ID}", "GET", Summary = "Use to get shipping carriers in the system")]
	public class GetShipCarrier: ImplementsID, IReturn<ShipCarrierModel>
	{
	}

	/// <summary>
	/// The literal trailing Key segment keeps this route apart from the ID lookup, so both can be
	/// GET requests under /Shipping/Carrier.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Carrier/{Key}/Key", "GET", Summary = "Use to get shipping carriers in the system")]
	public class GetShipCarrierByKey: ImplementsKey, IReturn<ShipCarrierModel>
	{
	}

	/// <summary>
	/// The declared response is a nullable int, so a caller has to handle a null answer as well as
	/// a number.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Carrier/Exists/{Key}", "GET", Summary = "Use to get shipping carriers in the system")]
	public class CheckShipCarrierExistsByKey: ImplementsKey, IReturn<int?>
	{
	}
}
