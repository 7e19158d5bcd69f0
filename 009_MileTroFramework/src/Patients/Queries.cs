/*
 * GET queries for patient case item statuses: full or listing searches returning paged results,
 * single lookups by ID or key, and a POST existence check by key.
 */
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	[Route( "/Patients/PatientCaseItemStatuses/", "GET",
		Summary = "Use to get a list of statuses" )]
	public class GetPatientCaseItemStatuses : StatusSearchModel, IReturn<PatientCaseItemStatusPagedResults> { }

	/// <summary>
	/// Takes the same StatusSearchModel fields as the full search under a separate route.
	/// </summary>
	[Route( "/Patients/PatientCaseItemStatuses/Listing", "GET",
		Summary = "Use to get a list of statuses as a listing only (for dropdowns)" )]
	public class GetPatientCaseItemStatusesAsListing : StatusSearchModel, IReturn<PatientCaseItemStatusPagedResults> { }

	[Route( "/Patients/PatientCaseItemStatus/{ID}", "GET",
		Summary = "Use to get a specific status" )]
	public class GetPatientCaseItemStatus : ImplementsID, IReturn<StatusModel> { }

	[Route( "/Patients/PatientCaseItemStatus/{Key}/Key", "GET",
		Summary = "Use to get a specific status by the custom key" )]
	public class GetPatientCaseItemStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// Here Exists precedes the key in the path, and the request has no Authenticate attribute of
	/// its own.
	/// </summary>
	[Route( "/Patients/PatientCaseItemStatus/Exists/{Key}", "POST",
		Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckPatientCaseItemStatusExistsByKey : ImplementsKey, IReturn<int?> { }
}
