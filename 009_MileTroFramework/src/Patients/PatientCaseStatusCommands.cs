/*
 * Declares the request types for changing patient case statuses. Each is bound to a POST route and
 * needs an authenticated session through the Authenticate attribute. Create and update inherit
 * StatusModel, so the posted body fills the model directly. The others carry only an ID or a Key,
 * bound from the route path.
 */
using ServiceStack;
using MileTro.Models;
using MileTro.Service;

namespace MileTro.Framework.Patients
{
	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/Create", "POST",
		Summary = "Use to create a new patient case status" )]
	public class CreatePatientCaseStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>
	/// Shares its path with the GET lookup by ID; ServiceStack tells the two apart by verb.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{ID}", "POST",
		Summary = "Use to create a new patient case status" )]
	public class UpdatePatientCaseStatus : StatusModel, IReturn<StatusModel> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{ID}/Deactivate", "POST",
		Summary = "Deactivate a specific patient case status from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseStatus : ImplementsID, IReturn<bool> { }

	/// <summary>
	/// Key routes end in a literal /Key segment, so a key route and an ID route of the same shape
	/// do not collide.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{Key}/Deactivate/Key", "POST",
		Summary = "Deactivate a specific patient case status from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{ID}/Reactivate", "POST",
		Summary = "Reactivate a specific patient case status from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{Key}/Reactivate/Key", "POST",
		Summary = "Reactivate a specific patient case status from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseStatusByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Delete requests use the same ID and Key route pair as deactivate and reactivate, with Delete
	/// as the action segment.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{ID}/Delete", "POST",
		Summary = "Removes a specific patient case status from the system [Hard-Delete]" )]
	public class DeletePatientCaseStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseStatus/{Key}/Delete/Key", "POST",
		Summary = "Removed a specific patient case status from the system [Hard-Delete]" )]
	public class DeletePatientCaseStatusByKey : ImplementsKey, IReturn<bool> { }
}
