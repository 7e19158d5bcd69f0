/*
 * Three optional criteria for finding patient case items: a case ID, a case key, or a user's
 * external ID.
 */
namespace MileTro.Models
{
    /// <summary>
    /// PatientCase Item Search Model
    /// </summary>
    public class PatientCaseItemSearchModel
    {
        public int? PatientCaseID { get; set; }

        public string PatientCaseKey { get; set; }

        public string UserExternalID { get; set; }
    }
}
