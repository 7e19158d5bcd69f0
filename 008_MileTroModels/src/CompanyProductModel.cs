/*
 * Join record tying one company to one product by CompanyID and ProductID. It carries the loaded
 * Company and Product objects and an attribute list, each reachable through the interfaces via
 * explicit members that cast to the concrete models.
 */
using System.Collections.Generic;
using System.Linq;

using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CompanyProductModel : BaseModel, ICompanyProductModel
	{
		public int CompanyID { get; set; }
		public CompanyModel Company { get; set; }
		ICompanyModel ICompanyProductModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		public int ProductID { get; set; }
		public ProductModel Product { get; set; }
		IProductModel ICompanyProductModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		//From HaveAttributes
		[ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body")]
		public List<AttributeModel> Attributes { get; set; }
		/// <summary>
		/// Returns a fresh list on each get, so edits to it do not reach Attributes; a null list
		/// maps to null both ways.
		/// </summary>
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes == null ? null : Attributes.Cast<IAttributeModel>().ToList(); } set { Attributes = value == null ? null : value.Cast<AttributeModel>().ToList(); } }
	}
}
