/*
 * Named skill node in a tree: each skill can point to a parent skill, hold child skills and list
 * the company ratings given for it. Interface members cast to CompanySkillModel and copy lists, as
 * in the other models.
 */
using System.Collections.Generic;
using System.Linq;

using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class CompanySkillModel : NameableBaseModel, ICompanySkillModel
	{
		/// <summary>
		/// Nullable so a skill can have no parent; Parent and Children are separate properties, and
		/// nothing here keeps them consistent with ParentID.
		/// </summary>
		public int? ParentID { get; set; }
		public CompanySkillModel Parent { get; set; }
		ICompanySkillModel ICompanySkillModel.Parent { get { return Parent; } set { Parent = (CompanySkillModel)value; } }

		public List<CompanySkillModel> Children { get; set; }
		List<ICompanySkillModel> ICompanySkillModel.Children { get { return Children == null ? null : Children.ToList<ICompanySkillModel>(); } set { Children = value == null ? null : value.Cast<CompanySkillModel>().ToList(); } }

		public List<CompanySkillRatingModel> CompanySkillRatings { get; set; }
		List<ICompanySkillRatingModel> ICompanySkillModel.CompanySkillRatings { get { return CompanySkillRatings == null ? null : CompanySkillRatings.ToList<ICompanySkillRatingModel>(); } set { CompanySkillRatings = value == null ? null : value.Cast<CompanySkillRatingModel>().ToList(); } }
	}
}
