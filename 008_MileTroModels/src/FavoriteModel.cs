using MileTro.Interfaces.Models;
using System;
using System.Collections.Concurrent;

namespace MileTro.Models
{
	public class FavoriteModel : BaseModel, IFavoriteModel
	{
		/// <summary>
		/// The guid ID of the particular session in which this object was created.
		/// </summary>
		public Guid? SessionID { get; set; }

		/// <summary>
		/// Every Favorite will have a Product associated with it.
		/// </summary>
		public int? ProductID { get; set; }

		/// <summary>
		/// Every Favorite will have a Product associated with it.
		/// </summary>
		public ProductModel Product { get; set; }
		IProductModel IFavoriteModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		#region Company and/or User Association

		/// <summary>
		/// Every Registered User will be assigned a Company.
		/// </summary>
		public int? CompanyID { get; set; }

		/// <summary>
		/// Every Registered User will be assigned a Company.
		/// </summary>
		public CompanyModel Company { get; set; }
		ICompanyModel IFavoriteModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }


		/// <summary>
		/// Every Favorite will have a User associated with it.
		/// </summary>
		public int? UserID { get; set; }

		/// <summary>
		/// Every Favorite will have a User associated with it.
		/// </summary>
		public UserModel User { get; set; }
		IUserModel IFavoriteModel.User { get { return User; } set { User = (UserModel)value; } }

		#endregion
	}
}
