/*
 * Defines the request DTOs and service for device types, built on the generic TypeSearchModel and
 * TypeModel. Each DTO is routed to the DeviceTypeService overload that takes its type, and each
 * overload forwards to Workflows.DeviceTypes. Results are cast to TypeModel, or a search is
 * wrapped in DeviceTypePagedResults. The full search and the listing search share one helper and
 * differ only by the asListing flag.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Framework.Devices
{
	//Get Multiple
	[Route("/Devices/DeviceTypes/", "GET", Summary = "Use to get a list of device types")]
	public class GetDeviceTypes : TypeSearchModel, IReturn<DeviceTypePagedResults>
	{
	}

	//Get Multiple
	[Route("/Devices/DeviceTypes/Listing", "GET", Summary = "Use to get a list of device types as a listing only (for dropdowns)")]
	public class GetDeviceTypesAsListing : TypeSearchModel, IReturn<DeviceTypePagedResults>
	{
	}

	//Get Multiple (official)
	[AuthenticateAttribute("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Devices/DeviceTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetDeviceTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	//Get One
	[Route("/Devices/DeviceType/{ID}", "GET", Summary = "Use to get a specific device type")]
	public class GetDeviceType : ImplementsID, IReturn<TypeModel>
	{
	}

	//Get One By Key
	[Route("/Devices/DeviceType/{Key}/Key", "GET", Summary = "Use to get a specific device type by the custom key")]
	public class GetDeviceTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}


	/// <summary>
	/// The Key comes from the URL segment, and the answer is whatever nullable id the workflow
	/// reports for it.
	/// </summary>
	[Route("/Devices/DeviceType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckDeviceTypeExistsByKey : ImplementsKey, IReturn<int?> { }


	//Create
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/Create", "POST", Summary = "Use to create a new device type")]
	public class CreateDeviceType : TypeModel, IReturn<TypeModel>
	{
	}

	//Update
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{ID}", "POST", Summary = "Use to create a new device type")]
	public class UpdateDeviceType : TypeModel, IReturn<TypeModel>
	{
	}

	//Deactivate
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific device type from the system [Soft-Delete]")]
	public class DeactivateDeviceType : ImplementsID, IReturn<bool>
	{
	}

	//Deactivate By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific device type from the system [Soft-Delete]")]
	public class DeactivateDeviceTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	//Reactivate
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific device type from the system [Restore from Soft-Delete]")]
	public class ReactivateDeviceType : ImplementsID, IReturn<bool>
	{
	}

	//Reactivate By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific device type from the system [Restore from Soft-Delete]")]
	public class ReactivateDeviceTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	//Delete
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{ID}/Delete", "POST", Summary = "Removes a specific device type from the system [Hard-Delete]")]
	public class DeleteDeviceType : ImplementsID, IReturn<bool>
	{
	}

	//Delete By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceType/{Key}/Delete/Key", "POST", Summary = "Removed a specific device type from the system [Hard-Delete]")]
	public class DeleteDeviceTypeByKey : ImplementsKey, IReturn<bool>
	{
	}


	/// <summary>
	/// Closes PagedResults over TypeModel so the two list endpoints have a named response type to
	/// declare in IReturn.
	/// </summary>
	public class DeviceTypePagedResults : PagedResults<TypeModel> {
		
	}

	public class DeviceTypeService : MileTroServiceBase
	{
		#region "Private Methods"

		/// <summary>
		/// Builds the paged response for both list endpoints; asListing is the only input that
		/// differs between them.
		/// </summary>
		private DeviceTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var pagedResults = new DeviceTypePagedResults();

			int totalPages;
			int totalCount;

			// Totals arrive through the out parameters, and Cast throws InvalidCastException if
			// the workflow yields anything other than a TypeModel.
			pagedResults.Results = (Workflows.DeviceTypes.Search(request, asListing, out totalPages, out totalCount))
				.Cast<TypeModel>()
				.ToList();

			// This is the count of items actually returned on this page, not the count of all
			// matches.
			pagedResults.CurrentCount = pagedResults.Results.Count;
			// A request sent without a Paging object is reported as page 1; otherwise the
			// StartIndex value is returned as the page.
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPages;
			pagedResults.TotalCount = totalCount;

			return pagedResults;
		}

		#endregion

		#region "Get Multiple"

		public DeviceTypePagedResults Any(GetDeviceTypes request)
		{
			return GetPagedResults(request, false);
		}

		public DeviceTypePagedResults Any(GetDeviceTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		#endregion

		#region "Get One"

		public TypeModel Any(GetDeviceType request)
		{
			// A null from the workflow passes the cast as null, and an object of any other type
			// throws InvalidCastException.
			return (TypeModel)Workflows.DeviceTypes.Get(request.ID);
		}

		public TypeModel Any(GetDeviceTypeByKey request)
		{
			return (TypeModel)Workflows.DeviceTypes.Get(request.Key);
		}

		public int? Any(CheckDeviceTypeExistsByKey request)
		{
			// The nullable id is passed back as is, so an unknown key gives a null body rather
			// than an error.
			return Workflows.DeviceTypes.CheckExistsByKey(request.Key);
		}

		#endregion

		#region "Create"

		public TypeModel Any(CreateDeviceType request)
		{
			// The request object is itself the TypeModel to create, so no mapping step is needed
			// before the workflow call.
			return (TypeModel)Workflows.DeviceTypes.Create(request);
		}

		#endregion

		#region "Update"

		public TypeModel Any(UpdateDeviceType request)
		{
			// The ID bound from the {ID} route segment travels inside the model to Update.
			return (TypeModel)Workflows.DeviceTypes.Update(request);
		}

		#endregion

		#region "Deactivate"

		public bool Any(DeactivateDeviceType request)
		{
			// These soft-delete, restore and hard-delete handlers all return the workflow's bool
			// directly.
			return Workflows.DeviceTypes.Deactivate(request.ID);
		}
		public bool Any(DeactivateDeviceTypeByKey request)
		{
			return Workflows.DeviceTypes.Deactivate(request.Key);
		}

		#endregion

		#region "Reactivate"

		public bool Any(ReactivateDeviceType request)
		{
			return Workflows.DeviceTypes.Reactivate(request.ID);
		}
		public bool Any(ReactivateDeviceTypeByKey request)
		{
			return Workflows.DeviceTypes.Reactivate(request.Key);
		}

		#endregion

		#region "Delete"

		public bool Any(DeleteDeviceType request)
		{
			return Workflows.DeviceTypes.Delete(request.ID);
		}
		public bool Any(DeleteDeviceTypeByKey request)
		{
			return Workflows.DeviceTypes.Delete(request.Key);
		}

		#endregion
	}
}
