/*
 * Join record linking one company to one category, with an optional sort position and an attribute
 * list. Explicit ICompanyCategoryModel members convert between the interface types and the
 * concrete model types.
 */
using System.Collections.Generic;
using System.Linq;

using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CompanyCategoryModel : BaseModel, ICompanyCategoryModel
	{
		public int? SortOrder { get; set; }

		public int CategoryID { get; set; }
		public CategoryModel Category { get; set; }
		/// <summary>
		/// Setting through the interface casts to CategoryModel, so any other ICategoryModel
		/// implementation throws InvalidCastException; null passes through unchanged.
		/// </summary>
		ICategoryModel ICompanyCategoryModel.Category { get { return Category; } set { Category = (CategoryModel)value; } }

		public int CompanyID { get; set; }
		public CompanyModel Company { get; set; }
		ICompanyModel ICompanyCategoryModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		//From HaveAttributes
		[ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body")]
		public List<AttributeModel> Attributes { get; set; }
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes == null ? null : Attributes.Cast<IAttributeModel>().ToList(); } set { Attributes = value == null ? null : value.Cast<AttributeModel>().ToList(); } }
	}
}
