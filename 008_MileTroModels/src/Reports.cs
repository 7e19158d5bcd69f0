/*
 * Models reports, their types, and reviews of accounts, products and users for the service API.
 * Report<T> adds paging and a typed result set to ReportModel, and each review model pairs a
 * reviewed entity with a ReviewModel. Explicit interface members expose the concrete properties
 * under interface types and cast back on assignment, so both views share one backing value.
 * Nothing here computes or validates anything, so callers must keep IDs, objects and counts
 * consistent.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Models
{
	/// <summary>
	/// A report with a strongly typed result set and paging information.
	/// </summary>
	/// <typeparam name="TReportItemList">The type of the resulting report used for a strongly typed result set in the model</typeparam>
	public class Report<TReportItemList> : ReportModel, IReport<TReportItemList>
	{
		public Paging CurrentPaging { get; set; }
		/// <summary>
		/// Reads return the same Paging instance. Assigning through the interface casts to Paging,
		/// so any other IPaging implementation throws InvalidCastException, while null clears the
		/// property.
		/// </summary>
		IPaging IReport<TReportItemList>.CurrentPaging { get { return CurrentPaging; } set { CurrentPaging = (Paging)value; } }
		/// <summary>
		/// Nothing here derives this from CurrentPaging or TotalNumberOfResults. For example, 45
		/// results at 10 per page gives 5 pages only if the caller computes and sets it.
		/// </summary>
		public int TotalNumberOfPages { get; set; }
		public TReportItemList Results { get; set; }
	}

	/// <summary>
	/// A report, used to return all data to the client with minimal format
	/// </summary>
	public class ReportModel : IReportModel
	{
		#region BaseModel

		[ApiMember(Name = "ID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Identifier of the object (required when submitting Updates, must be blank or 0 for Creates")]
		public int? ID { get; set; }

		[ApiMember(Name = "CustomKey", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Custom Key of the object")]
		public string CustomKey { get; set; }

		[ApiMember(Name = "Active", IsRequired = true, DataType = "bool", ParameterType = "body", Description = "Whether the object is active. Inactive objects are essentially 'Soft-Deleted'")]
		public bool Active { get; set; }

		[ApiMember(Name = "CreatedDate", IsRequired = true, DataType = "string", ParameterType = "body", Description = "The original date this object was created (will be set automatically on Create actions)")]
		public DateTime CreatedDate { get; set; }

		[ApiMember(Name = "UpdatedDate", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The last time the object was modified (will be set automatically on Update actions)")]
		public DateTime? UpdatedDate { get; set; }

		#endregion
		#region Nameable Base Model

		[ApiMember(Name = "Name", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Name of the object")]
		public string Name { get; set; }

		[ApiMember(Name = "Description", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Description of the object")]
		public string Description { get; set; }

		#endregion

		/// <summary>
		/// TypeID, Type, TypeKey and TypeName are separate properties with no syncing, so changing
		/// TypeID does not update Type or the key and name copies.
		/// </summary>
		public int TypeID { get; set; }
		public IReportTypeModel Type { get; set; }
		public string TypeKey { get; set; }
		public string TypeName { get; set; }

		public int TotalNumberOfResults { get; set; }
		public string ResultsData { get; set; }

		public int RunByUserID { get; set; }
		public IUserModel RunByUser { get; set; }
	}

	public class ReportTypeModel : TypableBaseModel, IReportTypeModel
	{
		public byte[] Template { get; set; }
	}

	public class AccountReviewModel : BaseModel, IAccountReviewModel
	{
		public int ReviewedAccountID { get; set; }
		public AccountModel ReviewedAccount { get; set; }
		/// <summary>
		/// Assigning through the interface needs an AccountModel or null; any other IAccountModel
		/// throws InvalidCastException. The same rule holds for every Review member and for the
		/// product and user review models below.
		/// </summary>
		IAccountModel IAccountReviewModel.ReviewedAccount { get { return ReviewedAccount; } set { ReviewedAccount = (AccountModel)value; } }

		public int ReviewID { get; set; }
		public ReviewModel Review { get; set; }
		IReviewModel IAccountReviewModel.Review { get { return Review; } set { Review = (ReviewModel)value; } }
	}

	public class ProductReviewInformationModel : BaseModel, IProductReviewInformationModel
	{
		public int ProductID { get; set; }
		public int? ReviewTypeID { get; set; }
		/// <summary>
		/// Value is nullable and set separately from Count; nothing here checks Count against
		/// Reviews.Count.
		/// </summary>
		public decimal? Value { get; set; }
		public int Count { get; set; }

		public List<ProductReviewModel> Reviews { get; set; }
		/// <summary>
		/// Each interface read builds a new list, so adding to it leaves Reviews unchanged.
		/// Assignment copies into a new list and throws InvalidCastException if any element is not
		/// a ProductReviewModel; null stays null.
		/// </summary>
		List<IProductReviewModel> IProductReviewInformationModel.Reviews { get { return Reviews?.ToList<IProductReviewModel>(); } set { Reviews = value?.Cast<ProductReviewModel>().ToList(); } }
	}

	public class ProductReviewModel : BaseModel, IProductReviewModel
	{
		public int ReviewedProductID { get; set; }
		public ProductModel ReviewedProduct { get; set; }
		IProductModel IProductReviewModel.ReviewedProduct { get { return ReviewedProduct; } set { ReviewedProduct = (ProductModel)value; } }

		public int ReviewID { get; set; }
		public ReviewModel Review { get; set; }
		IReviewModel IProductReviewModel.Review { get { return Review; } set { Review = (ReviewModel)value; } }
	}

	public class UserReviewModel : BaseModel, IUserReviewModel
	{
		public int ReviewedUserID { get; set; }
		public UserModel ReviewedUser { get; set; }
		IUserModel IUserReviewModel.ReviewedUser { get { return ReviewedUser; } set { ReviewedUser = (UserModel)value; } }

		public int ReviewID { get; set; }
		public ReviewModel Review { get; set; }
		IReviewModel IUserReviewModel.Review { get { return Review; } set { Review = (ReviewModel)value; } }
	}
}
