/*
 * Declares the read-side request types for patient case statuses; each gets its path and verb from
 * Route and its response type from IReturn.
 */
using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	[Route( "/Patients/PatientCaseStatuses/", "GET",
		Summary = "Use to get a list of patient case statuses" )]
	public class GetPatientCaseStatuses : StatusSearchModel, IReturn<PatientCaseStatusPagedResults> { }

	[Route( "/Patients/PatientCaseStatuses/Listing", "GET",
		Summary = "Use to get a list of patient case statuses as a listing only (for dropdowns)" )]
	public class GetPatientCaseStatusesAsListing : StatusSearchModel, IReturn<PatientCaseStatusPagedResults> { }

	/// <summary>
	/// This is the only request here with an Authenticate attribute, and that attribute names one
	/// specific auth provider.
	/// </summary>
	[Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
	[Route( "/Patients/PatientCaseStatuses/ForConnect", "POST",
		Summary = "Get All Accounts" )]
	public class GetPatientCaseStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }

	[Route( "/Patients/PatientCaseStatus/{ID}", "GET",
		Summary = "Use to get a specific patient case status" )]
	public class GetPatientCaseStatus : ImplementsID, IReturn<StatusModel> { }

	[Route( "/Patients/PatientCaseStatus/{Key}/Key", "GET",
		Summary = "Use to get a specific patient case status by the custom key" )]
	public class GetPatientCaseStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>
	/// Reached by POST although it only reads, and answers with the ID as a nullable int.
	/// </summary>
	[Route( "/Patients/PatientCaseStatus/Exists/{Key}", "POST",
		Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckPatientCaseStatusExistsByKey : ImplementsKey, IReturn<int?> { }
}
