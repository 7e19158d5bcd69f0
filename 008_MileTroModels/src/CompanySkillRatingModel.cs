/*
 * Rating of one company on one skill, tied to a review and optionally to the contact who gave it;
 * each reference has both an ID property and a loaded object property.
 */
using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CompanySkillRatingModel : BaseModel, ICompanySkillRatingModel
	{
		public int CompanyID { get; set; }
		public CompanyModel Company { get; set; }
		ICompanyModel ICompanySkillRatingModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		public int CompanySkillID { get; set; }
		public CompanySkillModel CompanySkill { get; set; }
		ICompanySkillModel ICompanySkillRatingModel.CompanySkill { get { return CompanySkill; } set { CompanySkill = (CompanySkillModel)value; } }

		public int? RateContactID { get; set; }
		public ContactModel Contact { get; set; }
		/// <summary>
		/// The interface names this RateContact while the class calls it Contact, and both read and
		/// write the same object. RateContactID is nullable, so a rating may have no contact.
		/// </summary>
		IContactModel ICompanySkillRatingModel.RateContact { get { return Contact; } set { Contact = (ContactModel)value; } }

		public int ReviewID { get; set; }
		public ReviewModel Review { get; set; }
		IReviewModel ICompanySkillRatingModel.Review { get { return Review; } set { Review = (ReviewModel)value; } }
	}
}
