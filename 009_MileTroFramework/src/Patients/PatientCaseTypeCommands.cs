/*
 * Declares the request types for changing patient case types. Each is bound to a POST route and
 * needs an authenticated session. Create and update inherit TypeModel, so the posted body fills
 * the model directly. The others carry only an ID or a Key, bound from the route path.
 */
using ServiceStack;
using MileTro.Models;
using MileTro.Service;

namespace MileTro.Framework.Patients
{
	[Authenticate]
	[Route( "/Patients/PatientCaseType/Create", "POST",
		Summary = "Use to create a new patient case type" )]
	public class CreatePatientCaseType : TypeModel, IReturn<TypeModel> { }

	/// <summary>
	/// Shares its path with the GET lookup by ID; ServiceStack tells the two apart by verb.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseType/{ID}", "POST",
		Summary = "Use to create a new patient case type" )]
	public class UpdatePatientCaseType : TypeModel, IReturn<TypeModel> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseType/{ID}/Deactivate", "POST",
		Summary = "Deactivate a specific patient case type from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseType : ImplementsID, IReturn<bool> { }

	/// <summary>
	/// Key routes end in a literal /Key segment, so a key route and an ID route of the same shape
	/// do not collide.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseType/{Key}/Deactivate/Key", "POST",
		Summary = "Deactivate a specific patient case type from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseTypeByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseType/{ID}/Reactivate", "POST",
		Summary = "Reactivate a specific patient case type from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseType/{Key}/Reactivate/Key", "POST",
		Summary = "Reactivate a specific patient case type from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Delete requests use the same ID and Key route pair as deactivate and reactivate, with Delete
	/// as the action segment.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseType/{ID}/Delete", "POST",
		Summary = "Removes a specific patient case type from the system [Hard-Delete]" )]
	public class DeletePatientCaseType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseType/{Key}/Delete/Key", "POST",
		Summary = "Removed a specific patient case type from the system [Hard-Delete]" )]
	public class DeletePatientCaseTypeByKey : ImplementsKey, IReturn<bool> { }
}
