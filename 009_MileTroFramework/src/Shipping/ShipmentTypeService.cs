/*
 * Serves shipment types through ServiceStack in the same way as the status endpoints. Routes for
 * search, listing, lookup by ID or Key, key existence, create, update, soft deactivate, reactivate
 * and hard delete bind to request types that ShipmentTypeService answers with Any overloads. Each
 * handler calls Workflows.ShipmentTypes and casts model results to TypeModel, while both paged
 * searches run through GetPagedResults.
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
	/// Reads and the existence check are declared without [Authenticate], while every create,
	/// update, deactivate, reactivate and delete route has it.
	/// </summary>
	[Route("/Shipping/ShipmentTypes/", "GET", Summary = @"Use to get a list of shipment types")]
	public class GetShipmentTypes : TypeSearchModel, IReturn<ShipmentTypePagedResults> { }

	[Route("/Shipping/ShipmentTypes/Listing", "GET", Summary = @"Use to get a list of shipment types as a listing only (for dropdowns)")]
	public class GetShipmentTypesAsListing : TypeSearchModel, IReturn<ShipmentTypePagedResults> { }

	/// <summary>
	/// Requires the named auth provider rather than whatever default provider applies.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Shipping/ShipmentTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetShipmentTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	[Route("/Shipping/ShipmentType/{ID}", "GET", Summary = @"Use to get a specific shipment type")]
	public class GetShipmentType : ImplementsID, IReturn<TypeModel> { }

	/// <summary>
	/// The trailing /Key segment separates key lookup from the ID lookup route, which would
	/// otherwise have the same path shape.
	/// </summary>
	[Route("/Shipping/ShipmentType/{Key}/Key", "GET", Summary = @"Use to get a specific shipment type by the custom key")]
	public class GetShipmentTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	[Route("/Shipping/ShipmentType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckShipmentTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/Create", "POST", Summary = @"Use to create a new shipment type")]
	public class CreateShipmentType : TypeModel, IReturn<TypeModel> { }

	/// <summary>
	/// Uses the same path as GET /Shipping/ShipmentType/{ID}; only the POST verb routes here, and
	/// the ID is bound from that segment into the TypeModel.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/ShipmentType/{ID}", "POST", Summary = @"Use to create a new shipment type")]
	public class UpdateShipmentType : TypeModel, IReturn<TypeModel> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{ID}/Deactivate", "POST", Summary = @"Deactivate a specific shipment type from the system [Soft-Delete]")]
	public class DeactivateShipmentType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{Key}/Deactivate/Key", "POST", Summary = @"Deactivate a specific shipment type from the system [Soft-Delete]")]
	public class DeactivateShipmentTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{ID}/Reactivate", "POST", Summary = @"Reactivate a specific shipment type from the system [Restore from Soft-Delete]")]
	public class ReactivateShipmentType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{Key}/Reactivate/Key", "POST", Summary = @"Reactivate a specific shipment type from the system [Restore from Soft-Delete]")]
	public class ReactivateShipmentTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{ID}/Delete", "POST", Summary = @"Removes a specific shipment type from the system [Hard-Delete]")]
	public class DeleteShipmentType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Shipping/ShipmentType/{Key}/Delete/Key", "POST", Summary = @"Removed a specific shipment type from the system [Hard-Delete]")]
	public class DeleteShipmentTypeByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	public class ShipmentTypePagedResults : PagedResults<TypeModel> { }

	public class ShipmentTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Gathers one page of types: Search fills totalPages and totalCount through out
		/// parameters, and the response copies them alongside the page itself.
		/// </summary>
		private ShipmentTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var response = new ShipmentTypePagedResults { };

			// Cast<TypeModel> fails with InvalidCastException on any item that is not a TypeModel,
			// and ToList materialises the page so its Count can be read next.
			response.Results = Workflows.ShipmentTypes
				.Search(request, asListing, out int totalPages, out int totalCount)
				.Cast<TypeModel>()
				.ToList();

			response.CurrentCount = response.Results.Count;
			// Null Paging yields page 1; a request with a Paging.StartIndex of 2 is reported as
			// page 2, taken from the request rather than from the workflow.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;

			return response;
		}

		#region ShipmentTypes

		public ShipmentTypePagedResults Any(GetShipmentTypes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Identical to the handler above except that asListing is true.
		/// </summary>
		public ShipmentTypePagedResults Any(GetShipmentTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public TypeModel Any(GetShipmentType request)
		{
			return (TypeModel)Workflows.ShipmentTypes.Get(request.ID);
		}

		public TypeModel Any(GetShipmentTypeByKey request)
		{
			return (TypeModel)Workflows.ShipmentTypes.Get(request.Key);
		}

		public int? Any(CheckShipmentTypeExistsByKey request)
		{
			// Passes the workflow's nullable result straight back, null included.
			return Workflows.ShipmentTypes.CheckExistsByKey(request.Key);
		}

		public TypeModel Any(CreateShipmentType request)
		{
			// The incoming DTO is itself a TypeModel and goes to the workflow as the record to
			// create.
			return (TypeModel)Workflows.ShipmentTypes.Create(request);
		}

		public TypeModel Any(UpdateShipmentType request)
		{
			return (TypeModel)Workflows.ShipmentTypes.Update(request);
		}

		public bool Any(DeactivateShipmentType request)
		{
			return Workflows.ShipmentTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateShipmentTypeByKey request)
		{
			return Workflows.ShipmentTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateShipmentType request)
		{
			return Workflows.ShipmentTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateShipmentTypeByKey request)
		{
			return Workflows.ShipmentTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteShipmentType request)
		{
			// Hard delete by ID, returning whatever bool the workflow reports.
			return Workflows.ShipmentTypes.Delete(request.ID);
		}

		public bool Any(DeleteShipmentTypeByKey request)
		{
			return Workflows.ShipmentTypes.Delete(request.Key);
		}

		#endregion
	}
}
