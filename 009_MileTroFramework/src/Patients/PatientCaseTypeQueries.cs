/*
 * Declares the read-side request types for patient case types; each gets its path and verb from
 * Route and its response type from IReturn.
 */
using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	[Route( "/Patients/PatientCaseTypes/", "GET",
		Summary = "Use to get a list of patient case types" )]
	public class GetPatientCaseTypes : TypeSearchModel, IReturn<PatientCaseTypePagedResults> { }

	[Route( "/Patients/PatientCaseTypes/Listing", "GET",
		Summary = "Use to get a list of patient case types as a listing only (for dropdowns)" )]
	public class GetPatientCaseTypesAsListing : TypeSearchModel, IReturn<PatientCaseTypePagedResults> { }

	/// <summary>
	/// This is the only request here with an Authenticate attribute, and that attribute names one
	/// specific auth provider.
	/// </summary>
	[Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
	[Route( "/Patients/PatientCaseTypes/ForConnect", "POST",
		Summary = "Get All Accounts" )]
	public class GetPatientCaseTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	[Route( "/Patients/PatientCaseType/{ID}", "GET",
		Summary = "Use to get a specific patient case type" )]
	public class GetPatientCaseType : ImplementsID, IReturn<TypeModel> { }

	[Route( "/Patients/PatientCaseType/{Key}/Key", "GET",
		Summary = "Use to get a specific patient case type by the custom key" )]
	public class GetPatientCaseTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	/// <summary>
	/// Reached by POST although it only reads, and answers with the ID as a nullable int.
	/// </summary>
	[Route( "/Patients/PatientCaseType/Exists/{Key}", "POST",
		Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckPatientCaseTypeExistsByKey : ImplementsKey, IReturn<int?> { }
}
