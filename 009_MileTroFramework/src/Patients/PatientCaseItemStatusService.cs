namespace MileTro.Framework.Patients
{
	using Framework;
	using System.Collections.Generic;
	using System.Linq;
	using MileTro.Interfaces.Models;
	using MileTro.Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a list of patient case item statuses
	/// </summary>
	[Route("/Patients/PatientCaseItemStatuses/", "GET", Summary = "Use to get a list of patient case item statuses")]
	public class GetPatientCaseItemStatuses : StatusSearchModel, IReturn<PatientCaseItemStatusPagedResults>
	{
	}

	/// <summary>
	/// Use to get a list of patient case item statuses as a listing only (for dropdowns)
	/// </summary>
	[Route("/Patients/PatientCaseItemStatuses/Listing", "GET", Summary = "Use to get a list of patient case item statuses as a listing only (for dropdowns)")]
	public class GetPatientCaseItemStatusesAsListing : StatusSearchModel, IReturn<PatientCaseItemStatusPagedResults>
	{
	}

	/// <summary>
	/// Get all patient case item statuses for Connect
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Patients/PatientCaseItemStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetPatientCaseItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
	{
	}

	/// <summary>
	/// Use to get a specific patient case item status
	/// </summary>
	[Route("/Patients/PatientCaseItemStatus/{ID}", "GET", Summary = "Use to get a specific patient case item status")]
	public class GetPatientCaseItemStatus : ImplementsID, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Use to get a specific patient case item status by the custom key
	/// </summary>
	[Route("/Patients/PatientCaseItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific patient case item status by the custom key")]
	public class GetPatientCaseItemStatusByKey : ImplementsKey, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Patients/PatientCaseItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPatientCaseItemStatusExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a new patient case item status
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/Create", "POST", Summary = "Use to create a new patient case item status")]
	public class CreatePatientCaseItemStatus : StatusModel, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Use to update a specific patient case item status
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{ID}", "POST", Summary = "Use to create a new patient case item status")]
	public class UpdatePatientCaseItemStatus : StatusModel, IReturn<StatusModel>
	{
	}

	/// <summary>
	/// Deactivate a specific patient case item status from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific patient case item status from the system [Soft-Delete]")]
	public class DeactivatePatientCaseItemStatus : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Deactivate a specific patient case item status from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific patient case item status from the system [Soft-Delete]")]
	public class DeactivatePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific patient case item status from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific patient case item status from the system [Restore from Soft-Delete]")]
	public class ReactivatePatientCaseItemStatus : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific patient case item status from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific patient case item status from the system [Restore from Soft-Delete]")]
	public class ReactivatePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Removes a specific patient case item status from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific patient case item status from the system [Hard-Delete]")]
	public class DeletePatientCaseItemStatus : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Removed a specific patient case item status from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Patients/PatientCaseItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific patient case item status from the system [Hard-Delete]")]
	public class DeletePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// PatientCaseItemStatusPagedResults
	/// </summary>
	public class PatientCaseItemStatusPagedResults : PagedResults<StatusModel>
	{
	}
}
