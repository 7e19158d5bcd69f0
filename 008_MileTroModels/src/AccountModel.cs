using ServiceStack;
using System.Collections.Generic;
using System;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	
	public class AccountModel : ContactableBaseModel, IAccountModel
	{
		#region Properties

		#region Taxonomy
		/// <summary>
		/// Identifier for the Type of this Account, required if no TypeModel present
		/// </summary>
		[ApiMember(Name = "TypeID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Identifier for the Type of this Account, required if no TypeModel present")]
		public int TypeID { get; set; }
		/// <summary>
		/// Model for Type of this Account, required if no TypeID present
		/// </summary>
		[ApiMember(Name = "Type", IsRequired = true, DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this Account, required if no TypeID present")]
		public new TypeModel Type { get; set; }
		ITypeModel IHaveATypeBaseModel<ITypeModel>.Type
		{
			get { return Type; }
			set { Type = (TypeModel)value; }
		}
		/// <summary>
		/// Key for the Type of this Account, read-only
		/// </summary>
		[ApiMember(Name = "TypeKey", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Type of this Account, read-only")]
		public string TypeKey { get; set; }
		/// <summary>
		/// Name for the Type of this Account, read-only
		/// </summary>
		[ApiMember(Name = "TypeName", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Type of this Account, read-only")]
		public string TypeName { get; set; }
		//Status
		/// <summary>
		/// Identifier for the Status of this object, required if no StatusModel present
		/// </summary>
		[ApiMember(Name = "StatusID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Identifier for the Status of this object, required if no StatusModel present")]
		public int StatusID { get; set; }
		/// <summary>
		/// Model for Status of this object, required if no StatusID present
		/// </summary>
		[ApiMember(Name = "Status", IsRequired = true, DataType = "StatusModel", ParameterType = "body", Description = "Model for Status of this object, required if no StatusID present")]
		public new StatusModel Status { get; set; }
		IStatusModel IHaveAStatusBaseModel<IStatusModel>.Status
		{
			get { return Status; }
			set { Status = (StatusModel)value; }
		}
		/// <summary>
		/// Key for the Status of this object, read-only
		/// </summary>
		[ApiMember(Name = "StatusKey", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Status of this object, read-only")]
		public string StatusKey { get; set; }
		/// <summary>
		/// Name for the Status of this object, read-only
		/// </summary>
		[ApiMember(Name = "StatusName", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Status of this object, read-only")]
		public string StatusName { get; set; }
		#endregion

		#region SEO
		/// <summary>
		/// SEO Keywords to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoKeywords", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Keywords to use in the Meta tags of the page for this object")]
		public string SeoKeywords { get; set; }
		/// <summary>
		/// SEO URL to use to link to the page for this object
		/// </summary>
		[ApiMember(Name = "SeoUrl", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO URL to use to link to the page for this object")]
		public string SeoUrl { get; set; }
		/// <summary>
		/// SEO Description to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoDescription", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Description to use in the Meta tags of the page for this object")]
		public string SeoDescription { get; set; }
		/// <summary>
		/// SEO General Meta Data to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoMetaData", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO General Meta Data to use in the Meta tags of the page for this object")]
		public string SeoMetaData { get; set; }
		/// <summary>
		/// SEO Page Title to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoPageTitle", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Page Title to use in the Meta tags of the page for this object")]
		public string SeoPageTitle { get; set; }
		#endregion

		#region Standard Hierarchy
		/// <summary>
		/// Parent Account ID, optional
		/// </summary>
		[ApiMember(Name = "ParentID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Parent Account ID, optional")]
		public int? ParentID { get; set; }
		/// <summary>
		/// Parent Account information (read-only)
		/// </summary>
		[ApiMember(Name = "Parent", IsRequired = false, DataType = "AccountModel", ParameterType = "body", Description = "Parent Account information (read-only)")]
		public new AccountModel Parent { get; set; }
		IAccountModel IHaveAParentBaseModel<IAccountModel>.Parent
		{
			get { return Parent; }
			set { Parent = (AccountModel)value; }
		}
		/// <summary>
		/// Child Accounts
		/// </summary>
		[ApiMember(Name = "Children", IsRequired = false, DataType = "List<AccountModel>", ParameterType = "body", Description = "Child Accounts")]
		public new List<AccountModel> Children { get; set; }
		List<IAccountModel> IHaveAParentBaseModel<IAccountModel>.Children
		{
			get { return Children?.ToList<IAccountModel>(); }
			set { Children = value?.Cast<AccountModel>().ToList(); }
		}
		/// <summary>
		/// Whether or not the object has child objects (read-only)
		/// </summary>
		[ApiMember(Name = "HasChildren", IsRequired = false, DataType = "bool", ParameterType = "body", Description = "Whether or not the object has child objects (read-only)")]
		public bool HasChildren { get; set; }
		#endregion

		#region Extending Attributes
		/// <summary>
		/// A list of extending Attributes for the this object
		/// </summary>
		[ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body", Description = "A list of extending Attributes for the this object")]
		public new List<AttributeModel> Attributes { get; set; }
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes
		{
			get { return Attributes?.Cast<IAttributeModel>().ToList(); }
			set { Attributes = value?.Cast<AttributeModel>().ToList(); }
		}
		#endregion

		#region Notes
		/// <summary>
		/// Notes for the object, optional
		/// </summary>
		[ApiMember(Name = "Notes", IsRequired = false, DataType = "List<NoteModel>", ParameterType = "body", Description = "Notes for the object, optional")]
		public new List<NoteModel> Notes { get; set; }
		List<INoteModel> IHaveNotesBaseModel.Notes
		{
			get { return Notes?.ToList<INoteModel>(); }
			set { Notes = value?.Cast<NoteModel>().ToList(); }
		}
		#endregion

		#region Contact
		public int? ContactID { get; set; }
		public new ContactModel Contact { get; set; }
		IContactModel IHaveANullableContactBaseModel.Contact
		{
			get { return Contact; }
			set { Contact = (ContactModel)value; }
		}
		public string ContactPhone { get; set; }
		public string ContactFax { get; set; }
		public string ContactEmail { get; set; }
		public string ContactFullName { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactLastName { get; set; }
		#endregion


		#region Additional Account Stuff
		/// <summary>
		/// Account Website
		/// </summary>
		[ApiMember(Name = "Website", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Account Website")]
		public string Website { get; set; }
		/// <summary>
		/// Whether the account can be charged Taxes for taxable products, optional, defaults to true when not set
		/// </summary>
		[ApiMember(Name = "IsTaxable", IsRequired = false, DataType = "bool?", ParameterType = "body", Description = "Whether the account can be charged Taxes for taxable products, optional, defaults to true when not set")]
		public bool? IsTaxable { get; set; }
		/// <summary>
		/// Account's On Hold status. Accounts on hold cannot complete purchases until this is turned off
		/// </summary>
		[ApiMember(Name = "IsOnHold", IsRequired = false, DataType = "bool", ParameterType = "body", Description = "Account's On Hold status. Accounts on hold cannot complete purchases until this is turned off")]
		public bool IsOnHold { get; set; }
		#endregion

		#region Links
		/// <summary>
		/// Account Company Linked Record (provides additional details), required
		/// </summary>
		[ApiMember(Name = "Company", IsRequired = false, DataType = "CompanyModel", ParameterType = "body", Description = "Account Company Linked Record (provides additional details), required")]
		public new CompanyModel Company { get; set; }
		ICompanyModel IAccountModel.Company
		{
			get { return Company; }
			set { Company = (CompanyModel)value; }
		}


		/// <summary>
		/// Payment Terms for the Account, optional
		/// </summary>
		[ApiMember(Name = "AccountTermID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Payment Terms for the Account, optional")]
		public int? AccountTermID { get; set; }
		/// <summary>
		/// Payment Terms for the Account, optional
		/// </summary>
		[ApiMember(Name = "AccountTerm", IsRequired = false, DataType = "AccountTermModel", ParameterType = "body", Description = "Payment Terms for the Account, optional")]
		public new AccountTermModel AccountTerm { get; set; }
		IAccountTermModel IAccountModel.AccountTerm
		{
			get { return AccountTerm; }
			set { AccountTerm = (AccountTermModel)value; }
		}


		/// <summary>
		/// Users associated with the Account
		/// </summary>
		[ApiMember(Name = "Users", IsRequired = false, DataType = "List<UserModel>", ParameterType = "body", Description = "Users associated with the Account")]
		public new List<UserModel> Users { get; set; }
		List<IUserModel> IAccountModel.Users
		{
			get { return Users?.ToList<IUserModel>(); }
			set { Users = value?.Cast<UserModel>().ToList(); }
		}
		/// <summary>
		/// Users associated with the Account with a specific type and status
		/// </summary>
		[ApiMember(Name = "AccountUsers", IsRequired = false, DataType = "List<AccountUserModel>", ParameterType = "body", Description = "Users associated with the Account with a specific type and status")]
		public new List<AccountUserModel> AccountUsers { get; set; }
		List<IAccountUserModel> IAccountModel.AccountUsers
		{
			get { return AccountUsers?.ToList<IAccountUserModel>(); }
			set { AccountUsers = value?.Cast<AccountUserModel>().ToList(); }
		}

		/// <summary>
		/// Images for the Account
		/// </summary>
		[ApiMember(Name = "Images", IsRequired = false, DataType = "List<FileModel>", ParameterType = "body", Description = "Images for the Account")]
		public new List<FileModel> Images { get; set; }
		List<IFileModel> IAccountModel.Images
		{
			get { return Images?.ToList<IFileModel>(); }
			set { Images = value?.Cast<FileModel>().ToList(); }
		}
		/// <summary>
		/// Wallets associated with the Account
		/// </summary>
		[ApiMember(Name = "Wallets", IsRequired = false, DataType = "List<WalletModel>", ParameterType = "body", Description = "Wallets associated with the Account")]
		public new List<WalletModel> Wallets { get; set; }
		List<IWalletModel> IAccountModel.Wallets
		{
			get { return Wallets?.ToList<IWalletModel>(); }
			set { Wallets = value?.Cast<WalletModel>().ToList(); }
		}
		/// <summary>
		/// Address Book for the Account
		/// </summary>
		[ApiMember(Name = "AccountAddresses", IsRequired = false, DataType = "List<AccountAddressModel>", ParameterType = "body", Description = "Address Book for the Account")]
		public new List<AccountAddressModel> AccountAddresses { get; set; }
		List<IAccountAddressModel> IAccountModel.AccountAddresses
		{
			get { return AccountAddresses?.ToList<IAccountAddressModel>(); }
			set { AccountAddresses = value?.Cast<AccountAddressModel>().ToList(); }
		}
		/// <summary>
		/// Account's Price Points, required for the Multi-Tier Pricing settings, otherwise ignored
		/// </summary>
		[ApiMember(Name = "AccountPricePoints", IsRequired = false, DataType = "List<AccountPricePointModel>", ParameterType = "body", Description = "Account's Price Points, required for the Multi-Tier Pricing settings, otherwise ignored")]
		public new List<AccountPricePointModel> AccountPricePoints { get; set; }
		List<IAccountPricePointModel> IAccountModel.AccountPricePoints
		{
			get { return AccountPricePoints?.ToList<IAccountPricePointModel>(); }
			set { AccountPricePoints = value?.Cast<AccountPricePointModel>().ToList(); }
		}
		/// <summary>
		/// Subscriptions associated with the Account
		/// </summary>
		[ApiMember(Name = "Subscriptions", IsRequired = false, DataType = "List<SubscriptionModel>", ParameterType = "body", Description = "Subscriptions associated with the Account")]
		public new List<SubscriptionModel> Subscriptions { get; set; }
		List<ISubscriptionModel> IAccountModel.Subscriptions
		{
			get { return Subscriptions?.ToList<ISubscriptionModel>(); }
			set { Subscriptions = value?.Cast<SubscriptionModel>().ToList(); }
		}
		/// <summary>
		/// Reviews associated with the Account
		/// </summary>
		[ApiMember(Name = "AccountReviews", IsRequired = false, DataType = "List<AccountReviewModel>", ParameterType = "body", Description = "Reviews associated with the Account")]
		public new List<AccountReviewModel> AccountReviews { get; set; }
		List<IAccountReviewModel> IAccountModel.AccountReviews
		{
			get { return AccountReviews?.ToList<IAccountReviewModel>(); }
			set { AccountReviews = value?.Cast<AccountReviewModel>().ToList(); }
		}
		/// <summary>
		/// Notification Messages associated with the Account
		/// </summary>
		[ApiMember(Name = "NotificationMessages", IsRequired = false, DataType = "List<NotificationMessageModel>", ParameterType = "body", Description = "Notification Messages associated with the Account")]
		public new List<NotificationMessageModel> NotificationMessages { get; set; }
		List<INotificationMessageModel> IAccountModel.NotificationMessages
		{
			get { return NotificationMessages?.ToList<INotificationMessageModel>(); }
			set { NotificationMessages = value?.Cast<NotificationMessageModel>().ToList(); }
		}
		/// <summary>
		/// Purchase Orders associated with the Account
		/// </summary>
		[ApiMember(Name = "PurchaseOrders", IsRequired = false, DataType = "List<PurchaseOrderModel>", ParameterType = "body", Description = "Purchase Orders associated with the Account")]
		public new List<PurchaseOrderModel> PurchaseOrders { get; set; }
		List<IPurchaseOrderModel> IAccountModel.PurchaseOrders
		{
			get { return PurchaseOrders?.ToList<IPurchaseOrderModel>(); }
			set { PurchaseOrders = value?.Cast<PurchaseOrderModel>().ToList(); }
		}
		/// <summary>
		/// Opportunities associated with the Account
		/// </summary>
		[ApiMember(Name = "Opportunities", IsRequired = false, DataType = "List<OpportunityModel>", ParameterType = "body", Description = "Opportunities associated with the Account")]
		public new List<OpportunityModel> Opportunities { get; set; }
		List<IOpportunityModel> IAccountModel.Opportunities
		{
			get { return Opportunities?.ToList<IOpportunityModel>(); }
			set { Opportunities = value?.Cast<OpportunityModel>().ToList(); }
		}
		/// <summary>
		/// Patient Cases associated with the Account
		/// </summary>
		[ApiMember(Name = "PatientCases", IsRequired = false, DataType = "List<PatientCaseModel>", ParameterType = "body", Description = "Patient Cases associated with the Account")]
		public new List<PatientCaseModel> PatientCases { get; set; }
		List<IPatientCaseModel> IAccountModel.PatientCases
		{
			get { return PatientCases?.ToList<IPatientCaseModel>(); }
			set { PatientCases = value?.Cast<PatientCaseModel>().ToList(); }
		}
		#endregion

		#endregion
	}
}
