/*
 * Named paged reply type for patient case item status searches, holding StatusModel entries.
 */
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	public class PatientCaseItemStatusPagedResults : PagedResults<StatusModel>
	{
	}
}
