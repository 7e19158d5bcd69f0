/*
 * Named paged reply for patient case status searches, holding StatusModel entries.
 */
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	public class PatientCaseStatusPagedResults : PagedResults<StatusModel>
	{
	}
}
