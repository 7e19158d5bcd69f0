using MileTro.Interfaces.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MileTro.Models
{
	/// <summary>
	/// Model object representation of a Contact
	/// </summary>
	public class ContactModel : BaseModel, IContactModel
	{
		#region Type Properties and Accessors

		/// <summary>
		/// Identifier for the Type of this object, optional
		/// </summary>
		[ApiMember(Name = nameof(TypeID), IsRequired = true, DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional")]
		public int? TypeID { get; set; }

		/// <summary>
		/// Model for Type of this object, optional
		/// </summary>
		[ApiMember(Name = nameof(Type), IsRequired = true, DataType = nameof(TypeModel), ParameterType = "body", Description = "Model for Type of this object, optional")]
		public TypeModel Type { get; set; }
		ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

		/// <summary>
		/// Key for the Type of this object, read-only
		/// </summary>
		[ApiMember(Name = nameof(TypeKey), IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only")]
		public string TypeKey { get; set; }

		/// <summary>
		/// Name for the Type of this object, read-only
		/// </summary>
		[ApiMember(Name = nameof(TypeName), IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only")]
		public string TypeName { get; set; }

		#endregion

		#region Accessors

		/// <summary>
		/// Contact's first name
		/// </summary>
		public string FirstName { get; set; }

		/// <summary>
		/// Contact's middle name
		/// </summary>
		public string MiddleName { get; set; }

		/// <summary>
		/// Contact's last name
		/// </summary>
		public string LastName { get; set; }

		/// <summary>
		/// Contact's full name
		/// </summary>
		public string FullName { get; set; }

		/// <summary>
		/// First phone number
		/// </summary>
		public string Phone1 { get; set; }

		/// <summary>
		/// Second Phone number
		/// </summary>
		public string Phone2 { get; set; }

		/// <summary>
		/// Third phone number
		/// </summary>
		public string Phone3 { get; set; }

		/// <summary>
		/// Primary fax number
		/// </summary>
		public string Fax1 { get; set; }

		/// <summary>
		/// Second fax number
		/// </summary>
		public string Fax2 { get; set; }

		/// <summary>
		/// Third fax number
		/// </summary>
		public string Fax3 { get; set; }

		/// <summary>
		/// Email address
		/// </summary>
		public string Email1 { get; set; }

		/// <summary>
		/// Second Email address
		/// </summary>
		public string Email2 { get; set; }

		/// <summary>
		/// Third Email address
		/// </summary>
		public string Email3 { get; set; }

		/// <summary>
		/// Website 
		/// </summary>
		public string Website1 { get; set; }

		/// <summary>
		/// Second Website 
		/// </summary>
		public string Website2 { get; set; }

		/// <summary>
		/// Third Website 
		/// </summary>
		public string Website3 { get; set; }

		/// <summary>
		/// Where to send notifications if it's a mobile phone. 
		/// Can be used for SMS.
		/// </summary>
		public string NotificationPhone { get; set; }

		/// <summary>
		/// Where to send notifications if sending via email.
		/// </summary>
		public string NotificationEmail { get; set; }

		/// <summary>
		/// If sending a notification, should use the email
		/// </summary>
		public bool NotificationViaEmail { get; set; }

		/// <summary>
		/// If sending a notification, should use the SMS phone number
		/// </summary>
		public bool NotificationViaSMSPhone { get; set; }

		/// <summary>
		/// Birth Date
		/// </summary>
		public DateTime? DateOfBirth { get; set; }

		/// <summary>
		/// Gender
		/// </summary>
		public bool Gender { get; set; }

		/// <summary>
		/// Are shipping and billing the same
		/// </summary>
		public bool SamesAsBilling { get; set; }

		/// <summary>
		/// Contact's title
		/// </summary>
		public string Title { get; set; }

		#endregion

		#region Relationships

		/// <summary>
		/// Owner of Contact model
		/// </summary>
		public int? CompanyID { get; set; }

		/// <summary>
		/// Owner of Contact model
		/// </summary>
		public CompanyModel Company { get; set; }
		ICompanyModel IContactModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		/// <summary>
		/// Contact is associated with an address
		/// </summary>
		public int? AddressID { get; set; }

		/// <summary>
		/// Contact is associated with an address
		/// </summary>
		public AddressModel Address { get; set; }
		IAddressModel IContactModel.Address { get { return Address; } set { Address = (AddressModel)value; } }

		/// <summary>
		/// Contact is associated with an address for shipping
		/// </summary>
		public int? ShippingAddressID { get; set; }

		/// <summary>
		/// Contact is associated with an address for shipping
		/// </summary>
		public AddressModel ShippingAddress { get; set; }
		IAddressModel IContactModel.ShippingAddress { get { return ShippingAddress; } set { ShippingAddress = (AddressModel)value; } }

		/// <summary>
		///  Each Contact contains Links to images, videos and other files
		/// </summary>
		public int? LibraryID { get; set; }

		/// <summary>
		/// Library holds everything
		/// </summary>
		public LibraryModel Library { get; set; }
		ILibraryModel IContactModel.Library { get { return Library; } set { Library = (LibraryModel)value; } }

		/// <summary>
		/// Purchase orders to be billed to this contact
		/// </summary>
		public List<PurchaseOrderModel> BillingContactsPurchaseOrders { get; set; }
		List<IPurchaseOrderModel> IContactModel.BillingContactsPurchaseOrders { get { return BillingContactsPurchaseOrders?.ToList<IPurchaseOrderModel>(); } set { BillingContactsPurchaseOrders = value?.Cast<PurchaseOrderModel>().ToList(); } }

		/// <summary>
		/// Purchase orders to be shipped to this contact
		/// </summary>
		public List<PurchaseOrderModel> ShippingContactsPurchaseOrders { get; set; }
		List<IPurchaseOrderModel> IContactModel.ShippingContactsPurchaseOrders { get { return ShippingContactsPurchaseOrders?.ToList<IPurchaseOrderModel>(); } set { ShippingContactsPurchaseOrders = value?.Cast<PurchaseOrderModel>().ToList(); } }

		/// <summary>
		/// SalesInvoices to be billed to this contact
		/// </summary>
		public List<SalesInvoiceModel> BillingContactsSalesInvoices { get; set; }
		List<ISalesInvoiceModel> IContactModel.BillingContactsSalesInvoices { get { return BillingContactsSalesInvoices?.ToList<ISalesInvoiceModel>(); } set { BillingContactsSalesInvoices = value?.Cast<SalesInvoiceModel>().ToList(); } }

		/// <summary>
		/// SalesInvoices to be shipped to this contact
		/// </summary>
		public List<SalesInvoiceModel> ShippingContactsSalesInvoices { get; set; }
		List<ISalesInvoiceModel> IContactModel.ShippingContactsSalesInvoices { get { return ShippingContactsSalesInvoices?.ToList<ISalesInvoiceModel>(); } set { ShippingContactsSalesInvoices = value?.Cast<SalesInvoiceModel>().ToList(); } }

		/// <summary>
		/// SalesOrders to be billed to this contact
		/// </summary>
		public List<SalesOrderModel> BillingContactsSalesOrders { get; set; }
		List<ISalesOrderModel> IContactModel.BillingContactsSalesOrders { get { return BillingContactsSalesOrders?.ToList<ISalesOrderModel>(); } set { BillingContactsSalesOrders = value?.Cast<SalesOrderModel>().ToList(); } }

		/// <summary>
		/// SalesOrders to be shipped to this contact
		/// </summary>
		public List<SalesOrderModel> ShippingContactsSalesOrders { get; set; }
		List<ISalesOrderModel> IContactModel.ShippingContactsSalesOrders { get { return ShippingContactsSalesOrders?.ToList<ISalesOrderModel>(); } set { ShippingContactsSalesOrders = value?.Cast<SalesOrderModel>().ToList(); } }

		/// <summary>
		/// SalesQuotes to be billed to this contact
		/// </summary>
		public List<SalesQuoteModel> BillingContactsSalesQuotes { get; set; }
		List<ISalesQuoteModel> IContactModel.BillingContactsSalesQuotes { get { return BillingContactsSalesQuotes?.ToList<ISalesQuoteModel>(); } set { BillingContactsSalesQuotes = value?.Cast<SalesQuoteModel>().ToList(); } }

		/// <summary>
		/// SalesQuotes to be shipped to this contact
		/// </summary>
		public List<SalesQuoteModel> ShippingContactsSalesQuotes { get; set; }
		List<ISalesQuoteModel> IContactModel.ShippingContactsSalesQuotes { get { return ShippingContactsSalesQuotes?.ToList<ISalesQuoteModel>(); } set { ShippingContactsSalesQuotes = value?.Cast<SalesQuoteModel>().ToList(); } }

		/// <summary>
		/// Shipments the belong to this contact as the origin
		/// </summary>
		public List<ShipmentModel> OriginContactsShipments { get; set; }
		List<IShipmentModel> IContactModel.OriginContactsShipments { get { return OriginContactsShipments?.ToList<IShipmentModel>(); } set { OriginContactsShipments = value?.Cast<ShipmentModel>().ToList(); } }


		/// <summary>
		/// Shipments the belong to this contact as the destination
		/// </summary>
		public List<ShipmentModel> DestinationContactsShipments { get; set; }
		List<IShipmentModel> IContactModel.DestinationContactsShipments { get { return DestinationContactsShipments?.ToList<IShipmentModel>(); } set { DestinationContactsShipments = value?.Cast<ShipmentModel>().ToList(); } }


		/// <summary>
		/// Skills associated with Contact
		/// </summary>
		public List<CompanySkillRatingModel> CompanySkillRatings { get; set; }
		List<ICompanySkillRatingModel> IContactModel.CompanySkillRatings { get { return CompanySkillRatings?.ToList<ICompanySkillRatingModel>(); } set { CompanySkillRatings = value?.Cast<CompanySkillRatingModel>().ToList(); } }

		/// <summary>
		/// Payments associated with Contact
		/// </summary>
		public List<PaymentModel> Payments { get; set; }
		List<IPaymentModel> IContactModel.Payments { get { return Payments?.ToList<IPaymentModel>(); } set { Payments = value?.Cast<PaymentModel>().ToList(); } }

		/// <summary>
		/// Users related to this Contact
		/// </summary>
		public List<UserModel> Users { get; set; }
		List<IUserModel> IContactModel.Users { get { return Users?.ToList<IUserModel>(); } set { Users = value?.Cast<UserModel>().ToList(); } }

		/// <summary>
		/// Accounts related to this Contact
		/// </summary>
		public List<AccountModel> Accounts { get; set; }
		List<IAccountModel> IContactModel.Accounts { get { return Accounts?.ToList<IAccountModel>(); } set { Accounts = value?.Cast<AccountModel>().ToList(); } }

		/// <summary>
		/// Vendors related to this Contact
		/// </summary>
		public List<VendorModel> Vendors { get; set; }
		List<IVendorModel> IContactModel.Vendors { get { return Vendors?.ToList<IVendorModel>(); } set { Vendors = value?.Cast<VendorModel>().ToList(); } }

		#endregion
	}
}
