/*
 * Exposes shipment statuses over ServiceStack. Request types bind routes for search, lookup by ID
 * or Key, existence check, create, update, soft deactivate and reactivate, and hard delete, and
 * ShipmentStatusService handles them through Any overloads. Every handler forwards to
 * Workflows.ShipmentStatuses and casts model results to StatusModel. Both paged handlers go
 * through GetPagedResults, which runs the workflow search and copies its out counts into the
 * response.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using MileTro.Interfaces.Models;
using MileTro.Workflow;
using ServiceStack;
using StructureMap;

namespace MileTro.Framework.Shipping
{
	#region Request/Response Objects

	/// <summary>
	/// The read routes up to and including the existence check carry no [Authenticate] attribute,
	/// while every write route below does.
	/// </summary>
	[Route("/Shipping/ShipmentStatuses/", "GET", Summary = @"Use to get a list of shipment statuses")]
	public class GetShipmentStatuses : StatusSearchModel, IReturn<ShipmentStatusPagedResults> { }

	[Route("/Shipping/ShipmentStatuses/Listing", "GET", Summary = @"Use to get a list of shipment statuses as a listing only (for dropdowns)")]
	public class GetShipmentStatusesAsListing : StatusSearchModel, IReturn<ShipmentStatusPagedResults> { }

	/// <summary>
	/// Authentication here names a specific auth provider instead of relying on the default one.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Shipping/ShipmentStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetShipmentStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

	[Route("/Shipping/ShipmentStatus/{ID}", "GET", Summary = @"Use to get a specific shipment status")]
	public class GetShipmentStatus : ImplementsID, IReturn<StatusModel> { }

	[Route("/Shipping/ShipmentStatus/{Key}/Key", "GET", Summary = @"Use to get a specific shipment status by the custom key")]
	public class GetShipmentStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	[Route("/Shipping/ShipmentStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckShipmentStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/Create", "POST", Summary = @"Use to create a new shipment status")]
	public class CreateShipmentStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>
	/// Shares the path of the GET lookup by ID above, and only the POST verb sends a request here
	/// instead.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{ID}", "POST", Summary = @"Use to create a new shipment status")]
	public class UpdateShipmentStatus : StatusModel, IReturn<StatusModel> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{ID}/Deactivate", "POST", Summary = @"Deactivate a specific shipment status from the system [Soft-Delete]")]
	public class DeactivateShipmentStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{Key}/Deactivate/Key", "POST", Summary = @"Deactivate a specific shipment status from the system [Soft-Delete]")]
	public class DeactivateShipmentStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{ID}/Reactivate", "POST", Summary = @"Reactivate a specific shipment status from the system [Restore from Soft-Delete]")]
	public class ReactivateShipmentStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{Key}/Reactivate/Key", "POST", Summary = @"Reactivate a specific shipment status from the system [Restore from Soft-Delete]")]
	public class ReactivateShipmentStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{ID}/Delete", "POST", Summary = @"Removes a specific shipment status from the system [Hard-Delete]")]
	public class DeleteShipmentStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentStatus/{Key}/Delete/Key", "POST", Summary = @"Removed a specific shipment status from the system [Hard-Delete]")]
	public class DeleteShipmentStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	/// <summary>
	/// Concrete PagedResults of StatusModel, named as the return type of both paged request types.
	/// </summary>
	public class ShipmentStatusPagedResults : PagedResults<StatusModel> { }

	public class ShipmentStatusService : MileTroServiceBase
	{
		/// <summary>
		/// Builds one page of statuses and passes asListing through untouched, so both paged
		/// endpoints share this code and differ only in that flag.
		/// </summary>
		private ShipmentStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var response = new ShipmentStatusPagedResults { };

			// Cast throws InvalidCastException if the workflow yields any item that is not a
			// StatusModel, and ToList runs the sequence once, after Search has already set both
			// out values.
			response.Results = Workflows.ShipmentStatuses
				.Search(request, asListing, out int totalPages, out int totalCount)
				.Cast<StatusModel>()
				.ToList();

			// CurrentCount is the size of this page only, whereas TotalCount and TotalPages are
			// the workflow's figures for the whole search.
			response.CurrentCount = response.Results.Count;
			// With no Paging object the page defaults to 1; with a Paging.StartIndex of 3 the
			// response reports page 3, echoing the request without checking it against TotalPages.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;

			return response;
		}

		#region ShipmentStatuses

		public ShipmentStatusPagedResults Any(GetShipmentStatuses request)
		{
			return GetPagedResults(request, false);
		}

		public ShipmentStatusPagedResults Any(GetShipmentStatusesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public StatusModel Any(GetShipmentStatus request)
		{
			return (StatusModel)Workflows.ShipmentStatuses.Get(request.ID);
		}

		public StatusModel Any(GetShipmentStatusByKey request)
		{
			return (StatusModel)Workflows.ShipmentStatuses.Get(request.Key);
		}

		public int? Any(CheckShipmentStatusExistsByKey request)
		{
			// The nullable ID from the workflow is returned as is, so a missing key reaches the
			// caller as null.
			return Workflows.ShipmentStatuses.CheckExistsByKey(request.Key);
		}

		public StatusModel Any(CreateShipmentStatus request)
		{
			// The request is itself a StatusModel and is handed to the workflow as the model to
			// store.
			return (StatusModel)Workflows.ShipmentStatuses.Create(request);
		}

		public StatusModel Any(UpdateShipmentStatus request)
		{
			return (StatusModel)Workflows.ShipmentStatuses.Update(request);
		}

		public bool Any(DeactivateShipmentStatus request)
		{
			// Deactivate and Reactivate are the soft counterparts of Delete, and each returns the
			// workflow's bool unchanged.
			return Workflows.ShipmentStatuses.Deactivate(request.ID);
		}

		public bool Any(DeactivateShipmentStatusByKey request)
		{
			return Workflows.ShipmentStatuses.Deactivate(request.Key);
		}

		public bool Any(ReactivateShipmentStatus request)
		{
			return Workflows.ShipmentStatuses.Reactivate(request.ID);
		}

		public bool Any(ReactivateShipmentStatusByKey request)
		{
			return Workflows.ShipmentStatuses.Reactivate(request.Key);
		}

		public bool Any(DeleteShipmentStatus request)
		{
			return Workflows.ShipmentStatuses.Delete(request.ID);
		}

		public bool Any(DeleteShipmentStatusByKey request)
		{
			return Workflows.ShipmentStatuses.Delete(request.Key);
		}

		#endregion
	}
}
