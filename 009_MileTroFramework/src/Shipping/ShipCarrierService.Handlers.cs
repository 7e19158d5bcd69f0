/*
 * Defines the authenticated POST request types for creating, updating, deactivating and deleting
 * shipping carriers. It also defines ShipCarrierService, whose Any overloads ServiceStack picks by
 * request type for any HTTP verb. Every handler passes the request, its numeric ID or its custom
 * Key straight to Workflows.ShipCarriers and returns the workflow's answer, casting model results
 * to ShipCarrierModel. The two paged handlers differ only in the asListing flag given to
 * GetPagedResults.
 */
using StructureMap;
using MileTro.Models;
using MileTro.Interfaces.Models;
using MileTro.Utilities;
using MileTro.Workflow;
using ServiceStack;

namespace MileTro.Framework.Shipping
{
	#region Request/Response Objects

	/// <summary>
	/// Create and update share the full ShipCarrierModel body, and update also takes its ID from
	/// the route segment.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Carrier/", "POST", Summary = "Use to get shipping carriers in the system")]
	public class CreateShipCarrier : ShipCarrierModel, IReturn<ShipCarrierModel>
	{ }

	[Authenticate]
	[Route("/Shipping/Carrier/{ID}", "POST", Summary = "Use to get shipping carriers in the system")]
	public class UpdateShipCarrier : ShipCarrierModel, IReturn<ShipCarrierModel>
	{ }

	[Authenticate]
	[Route("/Shipping/Carrier/{ID}/Deactivate", "POST", Summary = "Use to get shipping carriers in the system")]
	public class DeactivateShipCarrier : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// The trailing /Key literal keeps this route apart from the ID-based deactivate route, which
	/// would otherwise have the same path shape.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Carrier/{Key}/Deactivate/Key", "POST", Summary = "Use to get shipping carriers in the system")]
	public class DeactivateShipCarrierByKey : ImplementsKey, IReturn<bool>
	{ }

	[Authenticate]
	[Route("/Shipping/Carrier/{ID}/Delete", "POST", Summary = "Use to get shipping carriers in the system")]
	public class DeleteShipCarrier : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route("/Shipping/Carrier/{Key}/Delete/Key", "POST", Summary = "Use to get shipping carriers in the system")]
	public class DeleteShipCarrierByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	public class ShipCarrierService : MileTroServiceBase
	{
		#region ShipCarriers

		public ShipCarrierPagedResults Any(GetShipCarriers request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Runs the same search as the handler above, but passes asListing as true.
		/// </summary>
		public ShipCarrierPagedResults Any(GetShipCarriersAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public ShipCarrierModel Any(GetShipCarrier request)
		{
			return (ShipCarrierModel)Workflows.ShipCarriers.Get(request.ID);
		}

		public ShipCarrierModel Any(GetShipCarrierByKey request)
		{
			return (ShipCarrierModel)Workflows.ShipCarriers.Get(request.Key);
		}

		/// <summary>
		/// The nullable int comes straight from the workflow, so a null result reaches the caller
		/// unchanged.
		/// </summary>
		public int? Any(CheckShipCarrierExistsByKey request)
		{
			return Workflows.ShipCarriers.CheckExistsByKey(request.Key);
		}

		public ShipCarrierModel Any(CreateShipCarrier request)
		{
			// The request DTO itself is the model handed to the workflow, and the cast throws if
			// the workflow returns something other than a ShipCarrierModel.
			return (ShipCarrierModel)Workflows.ShipCarriers.Create(request);
		}

		public ShipCarrierModel Any(UpdateShipCarrier request)
		{
			return (ShipCarrierModel)Workflows.ShipCarriers.Update(request);
		}

		public bool Any(DeactivateShipCarrier request)
		{
			return Workflows.ShipCarriers.Deactivate(request.ID);
		}

		public bool Any(DeactivateShipCarrierByKey request)
		{
			return Workflows.ShipCarriers.Deactivate(request.Key);
		}

		public bool Any(DeleteShipCarrier request)
		{
			return Workflows.ShipCarriers.Delete(request.ID);
		}

		public bool Any(DeleteShipCarrierByKey request)
		{
			return Workflows.ShipCarriers.Delete(request.Key);
		}

		#endregion
	}
}
