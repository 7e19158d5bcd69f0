/*
 * Named paged reply for patient case type searches, holding TypeModel entries.
 */
using MileTro.Models;

namespace MileTro.Framework.Patients
{
	public class PatientCaseTypePagedResults : PagedResults<TypeModel>
	{
	}
}
