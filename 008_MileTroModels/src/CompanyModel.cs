/*
 * Company aggregate holding its account plus lists of products, vendors, category links, images,
 * product links, skill ratings, employees and favorites. Each public property uses a concrete
 * model type, and a matching explicit ICompanyModel member presents it as the interface type,
 * converting on every get and set. Null lists stay null in both directions, so code using either
 * view must check for null rather than expect an empty list.
 */
using System.Collections.Generic;
using System.Linq;

using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class CompanyModel : BaseModel, ICompanyModel
	{
		public AccountModel Account { get; set; }
		/// <summary>
		/// The interface setter casts to AccountModel, so a different IAccountModel implementation
		/// throws InvalidCastException, while null is stored as null.
		/// </summary>
		IAccountModel ICompanyModel.Account { get { return Account; } set { Account = (AccountModel)value; } }

		public List<ProductModel> Products { get; set; }
		/// <summary>
		/// The getter copies into a new List&lt;IProductModel&gt; on each call, so adding to or
		/// removing from the returned list leaves Products untouched. The setter also copies, and
		/// Cast throws InvalidCastException when ToList reaches an element that is not a
		/// ProductModel. The list members below follow the same pattern.
		/// </summary>
		List<IProductModel> ICompanyModel.Products { get { return Products == null ? null : Products.ToList<IProductModel>(); } set { Products = value == null ? null : value.Cast<ProductModel>().ToList(); } }

		public List<VendorModel> Vendors { get; set; }
		List<IVendorModel> ICompanyModel.Vendors { get { return Vendors == null ? null : Vendors.ToList<IVendorModel>(); } set { Vendors = value == null ? null : value.Cast<VendorModel>().ToList(); } }

		public List<CompanyCategoryModel> CompanyCategories { get; set; }
		List<ICompanyCategoryModel> ICompanyModel.CompanyCategories { get { return CompanyCategories == null ? null : CompanyCategories.ToList<ICompanyCategoryModel>(); } set { CompanyCategories = value == null ? null : value.Cast<CompanyCategoryModel>().ToList(); } }

		public List<FileModel> CompanyImages { get; set; }
		List<IFileModel> ICompanyModel.CompanyImages { get { return CompanyImages == null ? null : CompanyImages.ToList<IFileModel>(); } set { CompanyImages = value == null ? null : value.Cast<FileModel>().ToList(); } }

		public List<CompanyProductModel> CompanyProducts { get; set; }
		List<ICompanyProductModel> ICompanyModel.CompanyProducts { get { return CompanyProducts == null ? null : CompanyProducts.ToList<ICompanyProductModel>(); } set { CompanyProducts = value == null ? null : value.Cast<CompanyProductModel>().ToList(); } }

		public List<CompanySkillRatingModel> CompanySkillRatings { get; set; }
		List<ICompanySkillRatingModel> ICompanyModel.CompanySkillRatings { get { return CompanySkillRatings == null ? null : CompanySkillRatings.ToList<ICompanySkillRatingModel>(); } set { CompanySkillRatings = value == null ? null : value.Cast<CompanySkillRatingModel>().ToList(); } }

		public List<ContactModel> Employees { get; set; }
		List<IContactModel> ICompanyModel.Employees { get { return Employees == null ? null : Employees.ToList<IContactModel>(); } set { Employees = value == null ? null : value.Cast<ContactModel>().ToList(); } }

		public List<FavoriteModel> Favorites { get; set; }
		List<IFavoriteModel> ICompanyModel.Favorites { get { return Favorites == null ? null : Favorites.ToList<IFavoriteModel>(); } set { Favorites = value == null ? null : value.Cast<FavoriteModel>().ToList(); } }
	}
}
