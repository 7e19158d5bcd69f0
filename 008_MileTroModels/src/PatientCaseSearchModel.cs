/*
 * Adds patient-case filters to the sales collection search model: customer contact details, a
 * product key, item status and status exclusions, and an account ID, each of which may be left
 * null.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PatientCaseSearchModel : SalesCollectionBaseSearchModel, IPatientCaseSearchModel
	{

		#region Additional Search Properties
		public string ProductKey { get; set; }
		public string Phone { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Email { get; set; }
		public string PostalCode { get; set; }
		public string UserExternalID { get; set; }
		public int? AccountID { get; set; }
		public string ItemStatusName { get; set; }
		public string StatusExclusion { get; set; }
		public string ItemStatusExclusions { get; set; }
		#endregion Additional Search Properties
	}
}
