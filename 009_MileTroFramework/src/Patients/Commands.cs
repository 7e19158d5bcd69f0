/*
 * Authenticated POST commands for patient case item statuses: create, update, and deactivate,
 * reactivate or hard-delete, each of the last three addressable by numeric ID or by custom key.
 */
using ServiceStack;
using MileTro.Models;
using MileTro.Service;

namespace MileTro.Framework.Patients
{
	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/Create", "POST",
		Summary = "Use to create a new status" )]
	public class CreatePatientCaseItemStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>
	/// Shares the StatusModel shape with the create command; the {ID} path segment selects the
	/// status.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{ID}", "POST",
		Summary = "Use to create a new status" )]
	public class UpdatePatientCaseItemStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>
	/// Soft delete, so the record is meant to be brought back by the matching Reactivate command;
	/// the bool is the reply.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{ID}/Deactivate", "POST",
		Summary = "Deactivate a specific status from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseItemStatus : ImplementsID, IReturn<bool> { }

	/// <summary>
	/// Key variants end in /Key so their paths stay distinct from the ID routes, which put the
	/// identifier in the same position.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{Key}/Deactivate/Key", "POST",
		Summary = "Deactivate a specific status from the system [Soft-Delete]" )]
	public class DeactivatePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{ID}/Reactivate", "POST",
		Summary = "Reactivate a specific status from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{Key}/Reactivate/Key", "POST",
		Summary = "Reactivate a specific status from the system [Restore from Soft-Delete]" )]
	public class ReactivatePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Marked Hard-Delete in its summary, in contrast to the Soft-Delete Deactivate routes.
	/// </summary>
	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{ID}/Delete", "POST",
		Summary = "Removes a specific status from the system [Hard-Delete]" )]
	public class DeletePatientCaseItemStatus : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route( "/Patients/PatientCaseItemStatus/{Key}/Delete/Key", "POST",
		Summary = "Removed a specific status from the system [Hard-Delete]" )]
	public class DeletePatientCaseItemStatusByKey : ImplementsKey, IReturn<bool> { }
}
