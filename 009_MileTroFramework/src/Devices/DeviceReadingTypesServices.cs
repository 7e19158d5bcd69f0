/*
 * Defines the ServiceStack request DTOs for device reading types and the service that answers
 * them. Search DTOs inherit DeviceReadingTypeSearchModel, single-item DTOs inherit ImplementsID or
 * ImplementsKey, and create and update DTOs are the model itself, so the request object goes
 * straight to the workflow. Each handler forwards to Workflows.DeviceReadingTypes and casts or
 * wraps what comes back. The two list endpoints share GetPagedResults and differ only in the
 * asListing flag.
 */
using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;
using System.Linq;

namespace MileTro.Framework.Devices
{
	//Get Multiple
	[Route("/Devices/DeviceReadingTypes/", "GET", Summary = "Use to get a list of device reading types")]
	public class GetDeviceReadingTypes : DeviceReadingTypeSearchModel, IReturn<DeviceReadingTypePagedResults>
	{
	}

	//Get Multiple
	[Route("/Devices/DeviceReadingTypes/Listing", "GET", Summary = "Use to get a list of device reading types as a listing only (for dropdowns)")]
	public class GetDeviceReadingTypesAsListing : DeviceReadingTypeSearchModel, IReturn<DeviceReadingTypePagedResults>
	{
	}

	//Get Multiple (official)
	[AuthenticateAttribute("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Devices/DeviceReadingTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetDeviceReadingTypesForConnect : DeviceReadingTypeSearchModel, IReturn<List<DeviceReadingTypeModel>> { }

	//Get One
	[Route("/Devices/DeviceReadingType/{ID}", "GET", Summary = "Use to get a specific device reading type")]
	public class GetDeviceReadingType : ImplementsID, IReturn<DeviceReadingTypeModel>
	{
	}

	//Get One By Key
	[Route("/Devices/DeviceReadingType/{Key}/Key", "GET", Summary = "Use to get a specific device reading type by the custom key")]
	public class GetDeviceReadingTypeByKey : ImplementsKey, IReturn<DeviceReadingTypeModel>
	{
	}


	/// <summary>
	/// The Key route segment binds to the Key inherited from ImplementsKey, and the handler passes
	/// the workflow's nullable id back unchanged.
	/// </summary>
	[Route("/Devices/DeviceReadingType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckDeviceReadingTypeExistsByKey : ImplementsKey, IReturn<int?> { }


	//Create
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/Create", "POST", Summary = "Use to create a new device reading type")]
	public class CreateDeviceReadingType : DeviceReadingTypeModel, IReturn<DeviceReadingTypeModel>
	{
	}

	//Update
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{ID}", "POST", Summary = "Use to create a new device reading type")]
	public class UpdateDeviceReadingType : DeviceReadingTypeModel, IReturn<DeviceReadingTypeModel>
	{
	}

	//Deactivate
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific device reading type from the system [Soft-Delete]")]
	public class DeactivateDeviceReadingType : ImplementsID, IReturn<bool>
	{
	}

	//Deactivate By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific device reading type from the system [Soft-Delete]")]
	public class DeactivateDeviceReadingTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	//Reactivate
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific device reading type from the system [Restore from Soft-Delete]")]
	public class ReactivateDeviceReadingType : ImplementsID, IReturn<bool>
	{
	}

	//Reactivate By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific device reading type from the system [Restore from Soft-Delete]")]
	public class ReactivateDeviceReadingTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	//Delete
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{ID}/Delete", "POST", Summary = "Removes a specific device reading type from the system [Hard-Delete]")]
	public class DeleteDeviceReadingType : ImplementsID, IReturn<bool>
	{
	}

	//Delete By Key
	[AuthenticateAttribute]
	[Route("/Devices/DeviceReadingType/{Key}/Delete/Key", "POST", Summary = "Removed a specific device reading type from the system [Hard-Delete]")]
	public class DeleteDeviceReadingTypeByKey : ImplementsKey, IReturn<bool>
	{
	}



	/// <summary>
	/// ServiceStack sends each DTO to the Any overload whose parameter type matches it, for any
	/// verb its route allows; the handlers keep no state between calls.
	/// </summary>
	public class DeviceReadingTypeService : MileTroServiceBase
	{
		#region "Private Methods"

		/// <summary>
		/// Runs one search and packs the page together with its totals into the response; asListing
		/// is passed to the workflow untouched.
		/// </summary>
		private DeviceReadingTypePagedResults GetPagedResults(DeviceReadingTypeSearchModel request, bool asListing)
		{
			var pagedResults = new DeviceReadingTypePagedResults();

			int totalPages;
			int totalCount;

			// Search returns the page and reports the totals through out parameters. Cast throws
			// InvalidCastException if any item is not a DeviceReadingTypeModel, and ToList fixes
			// the page so that Count below reads a settled list.
			pagedResults.Results = (Workflows.DeviceReadingTypes.Search(request, asListing, out totalPages, out totalCount))
				.Cast<DeviceReadingTypeModel>()
				.ToList();

			// CurrentCount is the size of this page and TotalCount the size of the whole match: a
			// search that returns 10 items with totalCount 25 reports 10 and 25.
			pagedResults.CurrentCount = pagedResults.Results.Count;
			// With no Paging object on the request the page is reported as 1; otherwise StartIndex
			// is echoed as sent.
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = totalPages;
			pagedResults.TotalCount = totalCount;

			return pagedResults;
		}

		#endregion

		#region "Get Multiple"

		public DeviceReadingTypePagedResults Any(GetDeviceReadingTypes request)
		{
			return GetPagedResults(request, false);
		}

		public DeviceReadingTypePagedResults Any(GetDeviceReadingTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		#endregion

		#region "Get One"

		public DeviceReadingTypeModel Any(GetDeviceReadingType request)
		{
			// The explicit cast lets a null result through as null but throws InvalidCastException
			// for any other type.
			return (DeviceReadingTypeModel)Workflows.DeviceReadingTypes.Get(request.ID);
		}

		public DeviceReadingTypeModel Any(GetDeviceReadingTypeByKey request)
		{
			return (DeviceReadingTypeModel)Workflows.DeviceReadingTypes.Get(request.Key);
		}

		public int? Any(CheckDeviceReadingTypeExistsByKey request)
		{
			// Nothing here turns a missing key into an error; the id-or-null answer goes straight
			// back.
			return Workflows.DeviceReadingTypes.CheckExistsByKey(request.Key);
		}

		#endregion

		#region "Create"

		public DeviceReadingTypeModel Any(CreateDeviceReadingType request)
		{
			// The request already is a DeviceReadingTypeModel, so it is handed to Create as is,
			// and the returned object is cast back.
			return (DeviceReadingTypeModel)Workflows.DeviceReadingTypes.Create(request);
		}

		#endregion

		#region "Update"

		public DeviceReadingTypeModel Any(UpdateDeviceReadingType request)
		{
			// The {ID} route segment fills the model's ID, so Update receives the body plus the id
			// taken from the URL.
			return (DeviceReadingTypeModel)Workflows.DeviceReadingTypes.Update(request);
		}

		#endregion

		#region "Deactivate"

		public bool Any(DeactivateDeviceReadingType request)
		{
			// Each ID and Key pair of deactivate, reactivate and delete handlers calls the same
			// workflow operation and differs only in the identifier passed.
			return Workflows.DeviceReadingTypes.Deactivate(request.ID);
		}
		public bool Any(DeactivateDeviceReadingTypeByKey request)
		{
			return Workflows.DeviceReadingTypes.Deactivate(request.Key);
		}

		#endregion

		#region "Reactivate"

		public bool Any(ReactivateDeviceReadingType request)
		{
			return Workflows.DeviceReadingTypes.Reactivate(request.ID);
		}
		public bool Any(ReactivateDeviceReadingTypeByKey request)
		{
			return Workflows.DeviceReadingTypes.Reactivate(request.Key);
		}

		#endregion

		#region "Delete"

		public bool Any(DeleteDeviceReadingType request)
		{
			return Workflows.DeviceReadingTypes.Delete(request.ID);
		}
		public bool Any(DeleteDeviceReadingTypeByKey request)
		{
			return Workflows.DeviceReadingTypes.Delete(request.Key);
		}

		#endregion
	}
}
