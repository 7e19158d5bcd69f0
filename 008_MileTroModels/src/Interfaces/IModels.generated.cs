/*
 * The model interfaces of MileTro.Models, one per model class, each listing the members
 * that class exposes.
 * Generated from the classes; keep in step with them.
 */
namespace MileTro.Interfaces.Models
{
	using System;
	using System.Collections.Generic;
	using MileTro.Core;
	using MileTro.Core.Enums;

	public partial interface IACONPatientFlagsModel
	{
		/// <summary>
		/// Not derived from IBaseModel, so it carries no ID, CustomKey, Active or dates; UserID is
		/// its one key. Every other member, the percentages, values, date ranges and LastSync
		/// included, is a string, so any parsing or formatting is left to the code that fills or
		/// reads it.
		/// </summary>
		int UserID { get; set; }
		string OverPercentage { get; set; }
		string OverValue { get; set; }
		string OverDaterange { get; set; }
		string UnderPercentage { get; set; }
		string UnderValue { get; set; }
		string UnderDaterange { get; set; }
		string KetoneOverPercentage { get; set; }
		string KetoneOverValue { get; set; }
		string KetoneOverDaterange { get; set; }
		string KetoneUnderPercentage { get; set; }
		string KetoneUnderValue { get; set; }
		string KetoneUnderDaterange { get; set; }
		string LastSync { get; set; }
		string OverGlycemicValue { get; set; }
		string OverGlycemicDaterange { get; set; }
	}
	public partial interface IACONPatientModel
	{
		/// <summary>
		/// Also outside IBaseModel and keyed by PatientID. Age, the average levels and LastSync are
		/// strings, while HasADevice, the Show flags and IsHighlighted are non-nullable bools, so
		/// an unset flag cannot be told from false.
		/// </summary>
		int PatientID { get; set; }
		string PatientName { get; set; }
		string Age { get; set; }
		string GlucoseUnit { get; set; }
		string DiabetesType { get; set; }
		string AvgGlucoseLevel { get; set; }
		string AvgKetoneLevel { get; set; }
		string LastSync { get; set; }
		bool HasADevice { get; set; }
		bool ShowHighReading { get; set; }
		bool ShowLowReading { get; set; }
		bool ShowVariability { get; set; }
		bool ShowDataSync { get; set; }
		bool IsHighlighted { get; set; }
		string EHRNumber { get; set; }
	}
	public partial interface IAccountAddressModel : INameableBaseModel
	{
		/// <summary>
		/// Ties an address to an account by two non-nullable IDs. AccountAddressModel implements
		/// Address explicitly and casts to AddressModel, so assigning another IAddressModel class
		/// through this interface throws InvalidCastException; null passes through.
		/// </summary>
		int AccountID { get; set; }
		int AddressID { get; set; }
		IAddressModel Address { get; set; }
		/// <summary>
		/// IsPrimary and IsBilling are two independent bools, so one address can be both.
		/// </summary>
		bool IsPrimary { get; set; }
		bool IsBilling { get; set; }
	}
	public partial interface IAccountModel : IContactableBaseModel, IHaveATypeBaseModel<ITypeModel>, IHaveAStatusBaseModel<IStatusModel>, IHaveAParentBaseModel<IAccountModel>, IHaveAttributesBaseModel, IHaveNotesBaseModel, IHaveANullableContactBaseModel
	{
		/// <summary>
		/// Combines a non-nullable type and status with typed models, a parent account and child
		/// list, attributes, notes and a nullable contact, on top of the named, contactable base.
		/// Through IHaveAttributesBaseModel and IHaveNotesBaseModel it meets the model constraints
		/// of IAssociateAccountAttributeValues and IAssociateNotesWorkflow.
		/// </summary>
		string SeoKeywords { get; set; }
		string SeoUrl { get; set; }
		string SeoDescription { get; set; }
		string SeoMetaData { get; set; }
		string SeoPageTitle { get; set; }
		/// <summary>
		/// These Contact strings sit beside the Contact model from IHaveANullableContactBaseModel;
		/// the interface does not tie them to it, so the two can hold different values.
		/// </summary>
		string ContactPhone { get; set; }
		string ContactFax { get; set; }
		string ContactEmail { get; set; }
		string ContactFullName { get; set; }
		string ContactFirstName { get; set; }
		string ContactLastName { get; set; }
		string Website { get; set; }
		/// <summary>
		/// IsTaxable is bool? and IsOnHold bool, so only IsTaxable can be unset.
		/// </summary>
		bool? IsTaxable { get; set; }
		bool IsOnHold { get; set; }
		ICompanyModel Company { get; set; }
		/// <summary>
		/// AccountTermID is nullable; IAccountTermModel points back through its own Account and
		/// AccountKey.
		/// </summary>
		int? AccountTermID { get; set; }
		IAccountTermModel AccountTerm { get; set; }
		/// <summary>
		/// Users lists IUserModel directly, while AccountUsers lists IAccountUserModel link rows,
		/// which add a TypeID and a status per link.
		/// </summary>
		List<IUserModel> Users { get; set; }
		List<IAccountUserModel> AccountUsers { get; set; }
		List<IFileModel> Images { get; set; }
		List<IWalletModel> Wallets { get; set; }
		List<IAccountAddressModel> AccountAddresses { get; set; }
		List<IAccountPricePointModel> AccountPricePoints { get; set; }
		List<ISubscriptionModel> Subscriptions { get; set; }
		List<IAccountReviewModel> AccountReviews { get; set; }
		List<INotificationMessageModel> NotificationMessages { get; set; }
		List<IPurchaseOrderModel> PurchaseOrders { get; set; }
		List<IOpportunityModel> Opportunities { get; set; }
		List<IPatientCaseModel> PatientCases { get; set; }
	}
	public partial interface IAccountPricePointModel : IBaseModel
	{
		/// <summary>
		/// Names each side three ways, by non-nullable ID, by key string and by model, the pattern
		/// most link models here follow.
		/// </summary>
		int AccountID { get; set; }
		string AccountKey { get; set; }
		IAccountModel Account { get; set; }
		int PricePointID { get; set; }
		string PricePointKey { get; set; }
		IPricePointModel PricePoint { get; set; }
	}
	public partial interface IAccountReviewModel : IBaseModel
	{
		/// <summary>
		/// One of four review link shapes, with ICategoryReviewModel, IProductReviewModel and
		/// IUserReviewModel: a non-nullable ID for the reviewed record and a ReviewID for the
		/// IReviewModel.
		/// </summary>
		int ReviewedAccountID { get; set; }
		IAccountModel ReviewedAccount { get; set; }
		int ReviewID { get; set; }
		IReviewModel Review { get; set; }
	}
	public partial interface IAccountTermModel : INameableBaseModel
	{
		/// <summary>
		/// Uid is a non-nullable Guid beside the int? ID of IBaseModel. Nullable&lt;int&gt; and
		/// Nullable&lt;bool&gt; are the same types as int? and bool?, so the day counts and every
		/// IsDiscountCalculatedOn flag may be unset; the three BasedOn and Calculation members are
		/// free strings.
		/// </summary>
		System.Guid Uid { get; set; }
		Nullable<int> DaysDiscountAvailable { get; set; }
		Nullable<int> DaysUntilDue { get; set; }
		string DiscountCalculation { get; set; }
		string DiscountDateBasedOn { get; set; }
		string DueDateBasedOn { get; set; }
		Nullable<bool> IsDiscountCalculatedOnFreight { get; set; }
		Nullable<bool> IsDiscountCalculatedOnMiscellaneous { get; set; }
		Nullable<bool> IsDiscountCalculatedOnSalePurchase { get; set; }
		Nullable<bool> IsDiscountCalculatedOnTax { get; set; }
		Nullable<bool> IsDiscountCalculatedOnTradeDiscount { get; set; }
		/// <summary>
		/// ModifiedBy is a string, whereas INoteModel and ITermModel record users by int ID.
		/// </summary>
		string ModifiedBy { get; set; }
		Nullable<bool> UseGracePeriods { get; set; }
		Nullable<bool> UseValueAddedTax { get; set; }
		IAccountModel Account { get; set; }
		string AccountKey { get; set; }
	}
	public partial interface IAccountUserInviteModel
	{
		/// <summary>
		/// A flat view outside IBaseModel: sender and receiver appear only as names, e-mails and
		/// user-type strings, and Status is a string rather than the IStatusModel of
		/// IAccountUserModel. AccountUserID is its one numeric key.
		/// </summary>
		int AccountUserID { get; set; }
		string SenderFirstName { get; set; }
		string SenderLastName { get; set; }
		string SenderEmail { get; set; }
		string SenderUserType { get; set; }
		string ReceiverFirstName { get; set; }
		string ReceiverLastName { get; set; }
		string ReceiverEmail { get; set; }
		string ReceiverUserType { get; set; }
		string Status { get; set; }
	}
	public partial interface IAccountUserModel : IBaseModel
	{
		/// <summary>
		/// AccountUserModel implements Account and Status explicitly with casts to AccountModel and
		/// StatusModel, so other classes assigned through this interface throw
		/// InvalidCastException. TypeID has no type model and UserID no IUserModel here.
		/// </summary>
		int AccountID { get; set; }
		IAccountModel Account { get; set; }
		int UserID { get; set; }
		int TypeID { get; set; }
		int StatusID { get; set; }
		IStatusModel Status { get; set; }
	}
	public partial interface IAccountsPayableSearchResultModel : IBaseModel
	{
		/// <summary>
		/// PurchaseOrderNumber is a non-nullable int, while OrderNumber, TotalAmount and the dates
		/// are nullable; PurchaseOrderStatus is a string, not an ID or model.
		/// </summary>
		int PurchaseOrderNumber { get; set; }
		int? OrderNumber { get; set; }
		decimal? TotalAmount { get; set; }
		DateTime? EstimatedArrival { get; set; }
		string PurchaseOrderStatus { get; set; }
		DateTime? DateRelease { get; set; }
		DateTime? DateReceived { get; set; }
	}
	public partial interface IAccountsReceivableSearchResultModel : IBaseModel
	{
		/// <summary>
		/// SalesOrderDate, PaymentAmount, PaymentAuthorized and Quantity are non-nullable, while
		/// PaymentReceived and StatusID are nullable; StatusName is a separate string.
		/// </summary>
		int SalesOrderNumber { get; set; }
		DateTime SalesOrderDate { get; set; }
		decimal PaymentAmount { get; set; }
		bool PaymentAuthorized { get; set; }
		DateTime? PaymentReceived { get; set; }
		string PaymentMethodName { get; set; }
		int PaymentMethodID { get; set; }
		string AccountName { get; set; }
		string BillingFirstName { get; set; }
		string BillingLastName { get; set; }
		decimal Quantity { get; set; }
		string StatusName { get; set; }
		int? StatusID { get; set; }
	}
	public partial interface IAddressModel : IContactableBaseModel
	{
		/// <summary>
		/// AddressModel implements Country, Region and District explicitly with casts to
		/// CountryModel, RegionModel and DistrictModel, so another class assigned through this
		/// interface throws InvalidCastException. The levels differ: country has both Code and
		/// Name, region only Name, district only Code, and district has no Custom text member.
		/// </summary>
		string Street1 { get; set; }
		string Street2 { get; set; }
		string City { get; set; }
		string PostalCode { get; set; }
		/// <summary>
		/// StateProvinceCode is a plain string; the interface does not link it to the Region
		/// members.
		/// </summary>
		string StateProvinceCode { get; set; }
		int? CountryID { get; set; }
		string CountryCustomKey { get; set; }
		string CountryCode { get; set; }
		string CountryName { get; set; }
		string CountryCustom { get; set; }
		ICountryModel Country { get; set; }
		int? RegionID { get; set; }
		string RegionCustomKey { get; set; }
		string RegionName { get; set; }
		string RegionCustom { get; set; }
		IRegionModel Region { get; set; }
		int? DistrictID { get; set; }
		string DistrictCustomKey { get; set; }
		string DistrictCode { get; set; }
		IDistrictModel District { get; set; }
	}
	public partial interface IAppliedCartItemDiscountModel
	{
		/// <summary>
		/// Holds a single ISalesItemBaseModel and no IBaseModel keys.
		/// </summary>
		ISalesItemBaseModel SalesItem { get; set; }
	}
	public partial interface IAreaModel
	{
		/// <summary>
		/// Outside IBaseModel. Shape has only a getter, so callers cannot assign it through this
		/// interface. Coordinates appear twice, as integer lists in Coords and as ICoordinate
		/// objects in Coordinates, and nothing here keeps them in step.
		/// </summary>
		string Name { get; set; }
		string Title { get; set; }
		string Callout { get; set; }
		string PageNumber { get; set; }
		string Type { get; set; }
		string Shape { get; }
		List<List<int>> Coords { get; set; }
		List<ICoordinate> Coordinates { get; set; }
	}
	public partial interface IAttributeModel : ITypableBaseModel, IHaveATypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// ParentID, Parent and Children are declared directly instead of through
		/// IHaveAParentBaseModel&lt;IAttributeModel&gt;, so this model does not satisfy a
		/// constraint on that mixin, such as the one in IAssociateChildrenWorkflow. Both attribute
		/// association bases fix it as the slave model.
		/// </summary>
		int? ParentID { get; set; }
		IAttributeModel Parent { get; set; }
		List<IAttributeModel> Children { get; set; }
		/// <summary>
		/// IsFilter and IsPredefined are non-nullable Boolean, while IsMarkup, Inclusive and
		/// Contains are nullable.
		/// </summary>
		Boolean IsFilter { get; set; }
		Boolean IsPredefined { get; set; }
		Boolean? IsMarkup { get; set; }
		bool? Inclusive { get; set; }
		bool? Contains { get; set; }
		/// <summary>
		/// AttributeID is non-nullable while ValueID is nullable, and Value is a free string beside
		/// ValueKey; SalesItemID is nullable.
		/// </summary>
		int AttributeID { get; set; }
		string AttributeKey { get; set; }
		int? ValueID { get; set; }
		string ValueKey { get; set; }
		string Value { get; set; }
		int? SalesItemID { get; set; }
		List<IAttributeOptionModel> Options { get; set; }
	}
	public partial interface IAttributeOptionModel : INameableBaseModel
	{
	}
	public partial interface IBaseModel
	{
		/// <summary>
		/// The root of most model interfaces here. ID is nullable, so a model can exist without an
		/// identifier, unlike the many non-nullable IDs on derived models; CreatedDate is required
		/// while UpdatedDate may be null.
		/// </summary>
		int? ID { get; set; }
		string CustomKey { get; set; }
		bool Active { get; set; }
		DateTime CreatedDate { get; set; }
		DateTime? UpdatedDate { get; set; }
	}
	public partial interface ICarrierInvoiceModel : IBaseModel
	{
		/// <summary>
		/// A flat carrier invoice line with sender and receiver given as strings rather than
		/// IAddressModel; ReceiverCountry has no sender counterpart. Besides the carrier members,
		/// only the three dates and the three decimal amounts are not strings.
		/// </summary>
		string AccountNumber { get; set; }
		string InvoiceNumber { get; set; }
		DateTime? InvoiceDate { get; set; }
		decimal? AmountDue { get; set; }
		string TrackingNumber { get; set; }
		string PickupRecord { get; set; }
		string ReferenceNo1 { get; set; }
		string ReferenceNo2 { get; set; }
		string ReferenceNo3 { get; set; }
		string Weight { get; set; }
		string Zone { get; set; }
		string ServiceLevel { get; set; }
		DateTime? PickupDate { get; set; }
		string SenderName { get; set; }
		string SenderCompanyName { get; set; }
		string SenderStreet { get; set; }
		string SenderCity { get; set; }
		string SenderState { get; set; }
		string SenderZipCode { get; set; }
		string ReceiverName { get; set; }
		string ReceiverCompanyName { get; set; }
		string ReceiverStreet { get; set; }
		string ReceiverCity { get; set; }
		string ReceiverState { get; set; }
		string ReceiverZipCode { get; set; }
		string ReceiverCountry { get; set; }
		string ThirdParty { get; set; }
		decimal? BilledCharge { get; set; }
		decimal? IncentiveCredit { get; set; }
		string InvoiceSection { get; set; }
		string InvoiceType { get; set; }
		DateTime? InvoiceDueDate { get; set; }
		string Status { get; set; }
		int? ShipCarrierID { get; set; }
		IShipCarrierModel ShipCarrier { get; set; }
	}
	public partial interface ICarrierOriginModel : IBaseModel
	{
		/// <summary>
		/// Its first member is a DateTime? named DateTime. The tracking fields are mostly strings,
		/// including TrackingShippingDate and both estimated delivery dates, while
		/// TrackingLastUpdate is DateTime? and TrackingManualDelivered a plain bool.
		/// </summary>
		DateTime? DateTime { get; set; }
		string PackageReferenceNumber { get; set; }
		string ShipmentReferenceNumber { get; set; }
		string ReferenceNumber { get; set; }
		string ShipperNumber { get; set; }
		string SubscriptionEventName { get; set; }
		string SubscriptionEventNumber { get; set; }
		string SubscriptionFileName { get; set; }
		string TrackingNumber { get; set; }
		string TrackingStatus { get; set; }
		string TrackingShippingMethod { get; set; }
		string TrackingShippingDate { get; set; }
		string TrackingLastScan { get; set; }
		string TrackingDestination { get; set; }
		string TrackingEstDeliveryDate { get; set; }
		DateTime? TrackingLastUpdate { get; set; }
		string TrackingEventName { get; set; }
		string TrackingOriginalEstimatedDeliveryDate { get; set; }
		bool TrackingManualDelivered { get; set; }
		int? ShipCarrierID { get; set; }
		IShipCarrierModel ShipCarrier { get; set; }
	}
	public partial interface ICartItemSearchResultModel : IBaseModel
	{
		/// <summary>
		/// Repeats its own keys, ShoppingCartItemID and ShoppingCartID, beside the ID from
		/// IBaseModel. ProductVariantUID is a non-nullable Guid, and prices and Quantity are
		/// decimals, so fractional quantities fit.
		/// </summary>
		int ShoppingCartItemID { get; set; }
		int ShoppingCartID { get; set; }
		int? ProductID { get; set; }
		string ProductName { get; set; }
		string ProductCustomKey { get; set; }
		string ProductSeoUrl { get; set; }
		decimal ProductUnitPrice { get; set; }
		decimal ProductTotalPrice { get; set; }
		Guid ProductVariantUID { get; set; }
		string ProductThumbnailImage { get; set; }
		decimal Quantity { get; set; }
		int? UserID { get; set; }
	}
	public partial interface ICartModel : ISalesCollectionBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Adds two nullable members to the sales collection base and notes. The same Guid? type
		/// appears as CartSessionID on ISalesItemBaseModel and SessionID on IFavoriteModel.
		/// </summary>
		Guid? SessionID { get; set; }
		DateTime? RequestedShipDate { get; set; }
	}
	public partial interface ICartSearchResultModel : IBaseModel
	{
		/// <summary>
		/// A lighter row than ICartItemSearchResultModel, with decimal price and quantity.
		/// </summary>
		int ShoppingCartItemID { get; set; }
		string ThumbnailImage { get; set; }
		string ProductCode { get; set; }
		string ProductName { get; set; }
		decimal ProductPrice { get; set; }
		decimal Quantity { get; set; }
	}
	public partial interface ICartValidationResultModel
	{
		/// <summary>
		/// Outside IBaseModel; the interface does not tie Messages to IsValid, so it allows
		/// messages on a valid result and none on an invalid one.
		/// </summary>
		bool IsValid { get; set; }
		List<string> Messages { get; set; }
	}
	public partial interface ICategoryModel : INameableBaseModel, IHaveATypeBaseModel<ICategoryTypeModel>, IHaveAParentBaseModel<ICategoryModel>, IHaveAttributesBaseModel
	{
		/// <summary>
		/// Its type is ICategoryTypeModel, which has its own parent tree, and the category is a
		/// tree too through IHaveAParentBaseModel&lt;ICategoryModel&gt;. With
		/// IHaveAttributesBaseModel it is the master model of IAssociateCategoryAttributeValues.
		/// </summary>
		string SeoKeywords { get; set; }
		string SeoUrl { get; set; }
		string SeoDescription { get; set; }
		string SeoMetaData { get; set; }
		string SeoPageTitle { get; set; }
		string DisplayName { get; set; }
		/// <summary>
		/// SortOrder is nullable while IsVisible and IncludeInMenu are plain bools; HandlingCharge
		/// is decimal? as on IProductModel.
		/// </summary>
		int? SortOrder { get; set; }
		bool IsVisible { get; set; }
		bool IncludeInMenu { get; set; }
		decimal? HandlingCharge { get; set; }
		string HeaderContent { get; set; }
		string SidebarContent { get; set; }
		string FooterContent { get; set; }
		/// <summary>
		/// Images and Documents are both IFileModel lists; ProductCategories holds the same link
		/// type as IProductModel.ProductCategories.
		/// </summary>
		List<IFileModel> Images { get; set; }
		List<IFileModel> Documents { get; set; }
		List<ICategoryReviewModel> Reviews { get; set; }
		List<IProductCategoryModel> ProductCategories { get; set; }
	}
	public partial interface ICategoryReviewModel : IBaseModel
	{
		int ReviewedCategoryID { get; set; }
		ICategoryModel ReviewedCategory { get; set; }
		int ReviewID { get; set; }
		IReviewModel Review { get; set; }
	}
	public partial interface ICategoryTypeModel : ITypableBaseModel, IHaveAParentBaseModel<ICategoryTypeModel>
	{
		/// <summary>
		/// A typable entry that is also a tree through
		/// IHaveAParentBaseModel&lt;ICategoryTypeModel&gt;, with a free Value string.
		/// </summary>
		string Value { get; set; }
	}
	public partial interface ICheckoutModel : IBaseModel
	{
		/// <summary>
		/// Collects a checkout in one model. CartID is a Guid?, not an int like the ID of
		/// ICartModel. Billing and Shipping are IContactModel, the types IPaymentProvider takes for
		/// billing and shipping, and IsSameAsBilling is a separate flag beside them.
		/// </summary>
		Guid? CartID { get; set; }
		bool IsNewAccount { get; set; }
		string Username { get; set; }
		string Password { get; set; }
		string ExternalUserID { get; set; }
		IContactModel Billing { get; set; }
		IContactModel Shipping { get; set; }
		bool IsSameAsBilling { get; set; }
		/// <summary>
		/// Country, State, ZipCode and Date are strings, independent of the Billing and Shipping
		/// contacts.
		/// </summary>
		string Country { get; set; }
		string State { get; set; }
		string ZipCode { get; set; }
		string Date { get; set; }
		string Delivery { get; set; }
		string DeliveryType { get; set; }
		string SpecialInstructions { get; set; }
		/// <summary>
		/// CardType is a string here, while IPaymentModel holds the card type as the int?
		/// CardTypeID; CardNumber, CVV and the nullable expiry members share names with that model.
		/// </summary>
		string PaymentStyle { get; set; }
		string PurchaseOrder { get; set; }
		string CardType { get; set; }
		string CardNumber { get; set; }
		string CVV { get; set; }
		int? ExpirationMonth { get; set; }
		int? ExpirationYear { get; set; }
		/// <summary>
		/// The gateway members PaymentGatewayProvider, PaymentLogin, TransactionKey and TestMode
		/// belong to the checkout model itself. WalletID is nullable and sits beside two strings,
		/// Token and WalletToken.
		/// </summary>
		string PaymentGatewayProvider { get; set; }
		string PaymentLogin { get; set; }
		string TransactionKey { get; set; }
		bool TestMode { get; set; }
		string Token { get; set; }
		int? WalletID { get; set; }
		string WalletToken { get; set; }
	}
	public partial interface ICompanyCategoryModel : IBaseModel, IHaveAttributesBaseModel
	{
		/// <summary>
		/// Links a company and a category by non-nullable IDs with a nullable SortOrder; with
		/// attributes it is the master model of IAssociateCompanyCategoryAttributeValues.
		/// </summary>
		int? SortOrder { get; set; }
		int CategoryID { get; set; }
		ICategoryModel Category { get; set; }
		int CompanyID { get; set; }
		ICompanyModel Company { get; set; }
	}
	public partial interface ICompanyModel : IBaseModel
	{
		/// <summary>
		/// Derives only from IBaseModel, so it has no Name of its own. Employees lists
		/// IContactModel, not IEmployeeModel.
		/// </summary>
		IAccountModel Account { get; set; }
		List<IProductModel> Products { get; set; }
		List<IVendorModel> Vendors { get; set; }
		List<ICompanyCategoryModel> CompanyCategories { get; set; }
		List<IFileModel> CompanyImages { get; set; }
		List<ICompanyProductModel> CompanyProducts { get; set; }
		List<ICompanySkillRatingModel> CompanySkillRatings { get; set; }
		List<IContactModel> Employees { get; set; }
		List<IFavoriteModel> Favorites { get; set; }
	}
	public partial interface ICompanyProductModel : IBaseModel, IHaveAttributesBaseModel
	{
		/// <summary>
		/// The same shape as ICompanyCategoryModel for products, without SortOrder; it is the
		/// master model of IAssociateCompanyProductAttributeValues.
		/// </summary>
		int CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
	}
	public partial interface ICompanySkillModel : INameableBaseModel
	{
		/// <summary>
		/// Declares its own ParentID, Parent and Children instead of
		/// IHaveAParentBaseModel&lt;ICompanySkillModel&gt;, so a constraint on that mixin does not
		/// accept it.
		/// </summary>
		int? ParentID { get; set; }
		ICompanySkillModel Parent { get; set; }
		List<ICompanySkillModel> Children { get; set; }
		List<ICompanySkillRatingModel> CompanySkillRatings { get; set; }
	}
	public partial interface ICompanySkillRatingModel : IBaseModel
	{
		/// <summary>
		/// RateContactID is the one nullable key, so the rating contact may be absent while
		/// CompanyID, CompanySkillID and ReviewID are required.
		/// </summary>
		int CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		int CompanySkillID { get; set; }
		ICompanySkillModel CompanySkill { get; set; }
		int? RateContactID { get; set; }
		IContactModel RateContact { get; set; }
		int ReviewID { get; set; }
		IReviewModel Review { get; set; }
	}
	public partial interface IContactMethodModel : ITypableBaseModel
	{
	}
	public partial interface IContactModel : IBaseModel, IHaveANullableTypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// A person record under IBaseModel with a nullable type. It holds three numbered slots
		/// each for phone, fax, e-mail and website, and does not extend IContactableBaseModel with
		/// its single Phone, Fax and Email.
		/// </summary>
		string FirstName { get; set; }
		string MiddleName { get; set; }
		string LastName { get; set; }
		string FullName { get; set; }
		string Phone1 { get; set; }
		string Phone2 { get; set; }
		string Phone3 { get; set; }
		string Fax1 { get; set; }
		string Fax2 { get; set; }
		string Fax3 { get; set; }
		string Email1 { get; set; }
		string Email2 { get; set; }
		string Email3 { get; set; }
		string Website1 { get; set; }
		string Website2 { get; set; }
		string Website3 { get; set; }
		/// <summary>
		/// NotificationPhone and NotificationEmail are stored apart from the numbered slots, with
		/// NotificationViaEmail and NotificationViaSMSPhone as plain bools.
		/// </summary>
		string NotificationPhone { get; set; }
		string NotificationEmail { get; set; }
		bool NotificationViaEmail { get; set; }
		bool NotificationViaSMSPhone { get; set; }
		DateTime? DateOfBirth { get; set; }
		/// <summary>
		/// Gender is a plain bool with no unset state, while DateOfBirth is nullable.
		/// </summary>
		bool Gender { get; set; }
		bool SamesAsBilling { get; set; }
		string Title { get; set; }
		int? CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		/// <summary>
		/// AddressID, ShippingAddressID, CompanyID and LibraryID are all nullable.
		/// </summary>
		int? AddressID { get; set; }
		IAddressModel Address { get; set; }
		int? ShippingAddressID { get; set; }
		IAddressModel ShippingAddress { get; set; }
		int? LibraryID { get; set; }
		ILibraryModel Library { get; set; }
		/// <summary>
		/// These lists pair billing and shipping sides for purchase orders, sales invoices, sales
		/// orders and sales quotes, plus origin and destination shipments; their element types are
		/// the models whose BillingContact, ShippingContact, OriginContact and DestinationContact
		/// members are IContactModel.
		/// </summary>
		List<IPurchaseOrderModel> BillingContactsPurchaseOrders { get; set; }
		List<IPurchaseOrderModel> ShippingContactsPurchaseOrders { get; set; }
		List<ISalesInvoiceModel> BillingContactsSalesInvoices { get; set; }
		List<ISalesInvoiceModel> ShippingContactsSalesInvoices { get; set; }
		List<ISalesOrderModel> BillingContactsSalesOrders { get; set; }
		List<ISalesOrderModel> ShippingContactsSalesOrders { get; set; }
		List<ISalesQuoteModel> BillingContactsSalesQuotes { get; set; }
		List<ISalesQuoteModel> ShippingContactsSalesQuotes { get; set; }
		List<IShipmentModel> OriginContactsShipments { get; set; }
		List<IShipmentModel> DestinationContactsShipments { get; set; }
		List<ICompanySkillRatingModel> CompanySkillRatings { get; set; }
		List<IPaymentModel> Payments { get; set; }
		List<IUserModel> Users { get; set; }
		List<IAccountModel> Accounts { get; set; }
		List<IVendorModel> Vendors { get; set; }
	}
	public partial interface IContactableBaseModel : INameableBaseModel
	{
		/// <summary>
		/// Adds one Phone, Fax and Email to a named model; IAccountModel, IAddressModel,
		/// IInventoryLocationModel, IManufacturerModel, IShipCarrierModel and IVendorModel extend
		/// it, and IWorkflowForContactableBases constrains its model to it.
		/// </summary>
		string Phone { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
	}
	public partial interface ICountryModel : INameableBaseModel
	{
		/// <summary>
		/// Top of the place hierarchy: each IRegionModel in Regions carries CountryID back, and
		/// TaxCountries holds country-level rates.
		/// </summary>
		string Code { get; set; }
		List<ITaxCountryModel> TaxCountries { get; set; }
		List<IRegionModel> Regions { get; set; }
	}
	public partial interface ICustomerDetailModel : IBaseModel
	{
		/// <summary>
		/// Company is a string here, not ICompanyModel; ContactsUserID and ContactsContactID are
		/// non-nullable ints.
		/// </summary>
		string Company { get; set; }
		decimal PurchasedAmount { get; set; }
		decimal Balance { get; set; }
		int ContactsUserID { get; set; }
		int ContactsContactID { get; set; }
		IContactModel ContactsContact { get; set; }
	}
	public partial interface ICustomerOrderSearchResultModel : IBaseModel
	{
		/// <summary>
		/// OrderID, PurchaseDate and both totals are non-nullable; OrderStatus is a string.
		/// </summary>
		int OrderID { get; set; }
		DateTime PurchaseDate { get; set; }
		string ProductCode { get; set; }
		string OrderStatus { get; set; }
		decimal OrderTotal { get; set; }
		decimal OutstandingTotal { get; set; }
	}
	public partial interface ICustomerPriorityModel : ITypableBaseModel
	{
	}
	public partial interface IDashboardModel
	{
		/// <summary>
		/// Outside IBaseModel: paging counts with the current page of IDeviceReadingModel rows in
		/// Results. OverValue and UnderValue are strings and IsKetone is nullable.
		/// </summary>
		int TotalPages { get; set; }
		int CurrentPage { get; set; }
		int TotalCount { get; set; }
		int CurrentCount { get; set; }
		string OverValue { get; set; }
		string UnderValue { get; set; }
		bool? IsKetone { get; set; }
		List<IDeviceReadingModel> Results { get; set; }
		IMeterResult PreMeal { get; set; }
		IMeterResult PostMeal { get; set; }
		IMeterResult All { get; set; }
	}
	public partial interface IDeviceModel : IBaseModel, IHaveANullableTypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// Declares its own Name instead of extending INameableBaseModel. The owner can be given as
		/// nullable UserID, as IUserModel or as UserCustomKey.
		/// </summary>
		string Version { get; set; }
		string Name { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
		string UserCustomKey { get; set; }
		List<IDeviceReadingModel> DeviceReadings { get; set; }
	}
	public partial interface IDeviceReadingModel : IBaseModel, IHaveATypeBaseModel<IDeviceReadingTypeModel>
	{
		/// <summary>
		/// ReadingDateUnix, Date, Time and DayOfTheWeek have getters only, so they cannot be
		/// assigned through the interface. The type is a non-nullable IDeviceReadingTypeModel.
		/// </summary>
		DateTime ReadingDate { get; set; }
		long ReadingDateUnix { get; }
		/// <summary>
		/// Reading is a string, not a number, as are SubType and LHFlag.
		/// </summary>
		string Reading { get; set; }
		bool IsKetone { get; set; }
		string Note { get; set; }
		string SubType { get; set; }
		bool ManualEntry { get; set; }
		/// <summary>
		/// The user key is spelled UserId here, not UserID; DeviceID is nullable, and the device
		/// can also be named by DeviceNumber or DeviceCustomKey.
		/// </summary>
		int? UserId { get; set; }
		int? DeviceID { get; set; }
		string DeviceNumber { get; set; }
		string LHFlag { get; set; }
		IDeviceModel Device { get; set; }
		string DeviceCustomKey { get; set; }
		string Date { get; }
		string Time { get; }
		string DayOfTheWeek { get; }
	}
	public partial interface IDeviceReadingTypeModel : ITypableBaseModel
	{
		/// <summary>
		/// A typable entry with a free Value string, the shape of ICategoryTypeModel without the
		/// tree.
		/// </summary>
		string Value { get; set; }
	}
	public partial interface IDiscountModel : INameableBaseModel
	{
		/// <summary>
		/// DiscountModel implements the four lists explicitly: each getter builds a new list with
		/// ToList, so adding to or removing from the returned list leaves the stored one unchanged,
		/// and each setter casts every element to DiscountModel, so an element of another class
		/// throws InvalidCastException. A null list passes through as null both ways.
		/// </summary>
		int DiscountTypeID { get; set; }
		/// <summary>
		/// ValueType, RoundingOperation and RoundingType are bare ints; the interface does not name
		/// what each number selects.
		/// </summary>
		int ValueType { get; set; }
		decimal Value { get; set; }
		int? RoundingOperation { get; set; }
		int? RoundingType { get; set; }
		/// <summary>
		/// StartDate, EndDate and UsageLimit are nullable; UsageLimitByUser, Priority, CanCombine
		/// and Enable are not.
		/// </summary>
		DateTime? StartDate { get; set; }
		DateTime? EndDate { get; set; }
		int? UsageLimit { get; set; }
		bool UsageLimitByUser { get; set; }
		int Priority { get; set; }
		bool CanCombine { get; set; }
		bool Enable { get; set; }
		string Code { get; set; }
		int ProductID { get; set; }
		int ProductTypeID { get; set; }
		int CategoryID { get; set; }
		List<IDiscountModel> Codes { get; set; }
		List<IDiscountModel> Products { get; set; }
		List<IDiscountModel> ProductTypes { get; set; }
		List<IDiscountModel> Categories { get; set; }
	}
	public partial interface IDiscountTypeModel : IBaseModel
	{
		/// <summary>
		/// Links a discount to a product type given as ITypeModel; both IDs are required.
		/// </summary>
		int DiscountID { get; set; }
		IDiscountModel Discount { get; set; }
		int ProductTypeID { get; set; }
		ITypeModel ProductType { get; set; }
	}
	public partial interface IDistrictModel : INameableBaseModel
	{
		/// <summary>
		/// The lowest place level, with a required RegionID and the region also given by model,
		/// key, code and name.
		/// </summary>
		string Code { get; set; }
		int RegionID { get; set; }
		IRegionModel Region { get; set; }
		string RegionKey { get; set; }
		string RegionCode { get; set; }
		string RegionName { get; set; }
		List<ITaxDistrictModel> TaxDistricts { get; set; }
	}
	public partial interface IEmailQueueModel : IBaseModel, IHaveATypeBaseModel<ITypeModel>, IHaveAStatusBaseModel<IStatusModel>
	{
		/// <summary>
		/// Extends the non-nullable type and status mixins, which supply the Type and Status IDs,
		/// keys, names and models. Subject and Body appear here and on IEmailTemplateModel, and
		/// EmailTemplateID is nullable.
		/// </summary>
		string AddressesTo { get; set; }
		string AddressesCc { get; set; }
		string AddressesBcc { get; set; }
		string AddressFrom { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		bool IsHtml { get; set; }
		int Attempts { get; set; }
		bool HasError { get; set; }
		int? EmailTemplateID { get; set; }
		IEmailTemplateModel EmailTemplate { get; set; }
	}
	public partial interface IEmailTemplateModel : INameableBaseModel
	{
		string Subject { get; set; }
		string Body { get; set; }
	}
	public partial interface IEmployeeModel : IBaseModel, IHaveAContactWithSameIDBaseModel
	{
		/// <summary>
		/// Gets its contact through IHaveAContactWithSameIDBaseModel, which supplies no ContactID;
		/// String is the same type as string. CompanyID is required and LibraryID optional.
		/// </summary>
		String Title { get; set; }
		int? LibraryID { get; set; }
		ILibraryModel Library { get; set; }
		int CompanyID { get; set; }
		ICompanyModel Company { get; set; }
	}
	public partial interface IEventLogModel : INameableBaseModel
	{
		/// <summary>
		/// A named log entry with a nullable DataID as its one own member.
		/// </summary>
		int? DataID { get; set; }
	}
	public partial interface IFavoriteModel : IBaseModel
	{
		/// <summary>
		/// SessionID, ProductID, CompanyID and UserID are all nullable; the interface does not
		/// require any one of them to be set.
		/// </summary>
		Guid? SessionID { get; set; }
		int? ProductID { get; set; }
		IProductModel Product { get; set; }
		int? CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
	}
	public partial interface IFileModel : INameableBaseModel
	{
		/// <summary>
		/// FileID is a separate non-nullable int beside the nullable ID of IBaseModel. The file
		/// refers to other files through FullFile, ThumbFile, VideoFile and ClipFile, with only
		/// ClipFileID nullable.
		/// </summary>
		string SeoKeywords { get; set; }
		string SeoUrl { get; set; }
		string SeoDescription { get; set; }
		string SeoMetaData { get; set; }
		string SeoPageTitle { get; set; }
		string FileName { get; set; }
		string FileName2 { get; set; }
		bool IsPrimary { get; set; }
		int? SortOrder { get; set; }
		/// <summary>
		/// Type is an int? here, not a type model; FileAccessTypeID and FormatID are required ints.
		/// </summary>
		int? Type { get; set; }
		int FileAccessTypeID { get; set; }
		int FormatID { get; set; }
		/// <summary>
		/// The sizes are nullable ints; IsStoredInDB is a flag beside Bytes, the raw content as a
		/// byte array.
		/// </summary>
		int? FullHeight { get; set; }
		int? FullWidth { get; set; }
		int? ThumbHeight { get; set; }
		int? ThumbWidth { get; set; }
		bool IsStoredInDB { get; set; }
		byte[] Bytes { get; set; }
		/// <summary>
		/// LibraryID, CategoryID, CompanyID and ProductID are non-nullable ints, so an
		/// implementation cannot mark an unused owner with null.
		/// </summary>
		int FileID { get; set; }
		int LibraryID { get; set; }
		ILibraryModel Library { get; set; }
		int CategoryID { get; set; }
		ICategoryModel Category { get; set; }
		int CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		int FullFileID { get; set; }
		IFileModel FullFile { get; set; }
		int ThumbFileID { get; set; }
		IFileModel ThumbFile { get; set; }
		int VideoFileID { get; set; }
		IFileModel VideoFile { get; set; }
		int? ClipFileID { get; set; }
		IFileModel ClipFile { get; set; }
	}
	public partial interface IFreeOnBoardModel : INameableBaseModel
	{
	}
	public partial interface IGroupModel : INameableBaseModel
	{
		/// <summary>
		/// A named group holding IUserGroupModel link rows, with a nullable UserID and IUserModel;
		/// IUserModel.Groups lists groups directly.
		/// </summary>
		List<IUserGroupModel> UserGroups { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
	}
	public partial interface IImportSearchResultModel
	{
		/// <summary>
		/// Outside IBaseModel; ProductID is nullable, so a row can carry a key and name with no
		/// product ID.
		/// </summary>
		int? ProductID { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
	}
	public partial interface IInterRegionModel : IBaseModel
	{
		/// <summary>
		/// Relates two regions by required IDs; IRegionModel has two lists of this type,
		/// InterRegionKeys and InterRegionRelations.
		/// </summary>
		string Notes { get; set; }
		int KeyRegionID { get; set; }
		IRegionModel KeyRegion { get; set; }
		int RelationRegionID { get; set; }
		IRegionModel RelationRegion { get; set; }
	}
	public partial interface IInventoryLocationModel : IContactableBaseModel
	{
		/// <summary>
		/// A contactable location with an optional address; each section holds InventoryLocationID
		/// as its one own member.
		/// </summary>
		int? AddressID { get; set; }
		IAddressModel Address { get; set; }
		List<IInventoryLocationSectionModel> Sections { get; set; }
	}
	public partial interface IInventoryLocationSectionModel : INameableBaseModel
	{
		int InventoryLocationID { get; set; }
	}
	public partial interface IInventoryModel : IBaseModel
	{
		/// <summary>
		/// A decimal quantity for one required product with an optional section. SalesOrderItem and
		/// PurchaseOrderItem are both ISalesItemBaseModel with nullable IDs, and the interface
		/// allows either, both or neither.
		/// </summary>
		decimal Quantity { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
		int? InventoryLocationSectionID { get; set; }
		IInventoryLocationSectionModel InventoryLocationSection { get; set; }
		string InventoryLocationSectionKey { get; set; }
		int? SalesOrderItemID { get; set; }
		ISalesItemBaseModel SalesOrderItem { get; set; }
		int? PurchaseOrderItemID { get; set; }
		ISalesItemBaseModel PurchaseOrderItem { get; set; }
	}
	public partial interface ILibraryModel : INameableBaseModel, IHaveANullableTypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// A named media record with a nullable type. Audio, Document, Image and Video are single
		/// IFileModel members; the three image lists are IFileModel lists and Employees lists
		/// IContactModel.
		/// </summary>
		string SeoName { get; set; }
		string Caption { get; set; }
		int? SortOrder { get; set; }
		string Author { get; set; }
		DateTime? MediaDate { get; set; }
		string Copyright { get; set; }
		string Location { get; set; }
		IFileModel Audio { get; set; }
		IFileModel Document { get; set; }
		IFileModel Image { get; set; }
		IFileModel Video { get; set; }
		List<IFileModel> CategoryImages { get; set; }
		List<IFileModel> ProductImages { get; set; }
		List<IFileModel> CompanyImages { get; set; }
		List<IContactModel> Employees { get; set; }
	}
	public partial interface IManufacturerModel : IContactableBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Has notes, so it meets the model constraint of IAssociateNotesWorkflow; its two lists
		/// hold the slave models of IAssociateManufacturerProductsWorkflow and
		/// IAssociateManufacturerVendorsWorkflow.
		/// </summary>
		int? AddressID { get; set; }
		IAddressModel Address { get; set; }
		List<IManufacturerProductModel> ManufacturerProducts { get; set; }
		List<IVendorManufacturerModel> VendorManufacturers { get; set; }
	}
	public partial interface IManufacturerProductModel : IBaseModel
	{
		/// <summary>
		/// Names both sides by ID, model, key and name. It is the slave model of
		/// IAssociateManufacturerProductsWorkflow and IAssociateProductManufacturersWorkflow, so a
		/// change here reaches both.
		/// </summary>
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
		int ManufacturerID { get; set; }
		IManufacturerModel Manufacturer { get; set; }
		string ManufacturerKey { get; set; }
		string ManufacturerName { get; set; }
	}
	public partial interface IMobileUserModel
	{
		/// <summary>
		/// Outside IBaseModel. DOB is a non-nullable DateTime, and the state appears twice, as the
		/// int State and the string StateString, with nothing here keeping them in step.
		/// </summary>
		string FirstName { get; set; }
		string LastName { get; set; }
		string Email { get; set; }
		string Phone { get; set; }
		string GlucoseUnit { get; set; }
		string DiabetesType { get; set; }
		DateTime DOB { get; set; }
		string City { get; set; }
		string Country { get; set; }
		string StateString { get; set; }
		int State { get; set; }
		string Zip { get; set; }
		string[] PendingConsent { get; set; }
	}
	public partial interface INameableBaseModel : IBaseModel
	{
		/// <summary>
		/// Adds Name and Description; ITypableBaseModel, IStatusableBaseModel and
		/// IContactableBaseModel build on it.
		/// </summary>
		string Name { get; set; }
		string Description { get; set; }
	}
	public partial interface INoteModel : IBaseModel
	{
		string Note1 { get; set; }
		int TypeID { get; set; }
		INoteTypeModel Type { get; set; }
		/// <summary>
		/// Seven separate nullable IDs; the interface does not require exactly one to be set. They
		/// match the models that extend IHaveNotesBaseModel except IManufacturerModel,
		/// IPatientCaseModel and IVendorModel, which have no ID here. TypeID and Type are declared
		/// directly, not through IHaveATypeBaseModel.
		/// </summary>
		int? AccountID { get; set; }
		int? UserID { get; set; }
		int? CartID { get; set; }
		int? SalesQuoteID { get; set; }
		int? SalesOrderID { get; set; }
		int? SalesInvoiceID { get; set; }
		int? PurchaseOrderID { get; set; }
		/// <summary>
		/// Nullable user IDs beside the CreatedDate and UpdatedDate of IBaseModel.
		/// </summary>
		int? CreatedByUserID { get; set; }
		int? UpdatedByUserID { get; set; }
	}
	public partial interface INoteSearchResultModel : IBaseModel
	{
		/// <summary>
		/// Keeps its own GenericNoteID and RecordInserted members beside the ID and dates of
		/// IBaseModel; the text member is Note here, not Note1.
		/// </summary>
		int GenericNoteID { get; set; }
		string Note { get; set; }
		DateTime RecordInsertedDate { get; set; }
		int? RecordInsertedUserID { get; set; }
		string RecordInsertedUserName { get; set; }
	}
	public partial interface INoteTypeModel : ITypableBaseModel
	{
		/// <summary>
		/// Two plain flags that can both be set or both unset.
		/// </summary>
		bool IsPublic { get; set; }
		bool IsCustomer { get; set; }
	}
	public partial interface INotificationActionModel : IBaseModel
	{
		string SystemMessage { get; set; }
		string DisplayName { get; set; }
		string ActionType { get; set; }
	}
	public partial interface INotificationMessageModel : IBaseModel
	{
		/// <summary>
		/// ActionID and EntityID are bare nullable ints; Account and User are optional, each by ID
		/// and model.
		/// </summary>
		string Message { get; set; }
		string WorkflowInstance { get; set; }
		int? ActionID { get; set; }
		int? EntityID { get; set; }
		int? AccountID { get; set; }
		IAccountModel Account { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
	}
	public partial interface INotificationModel : IBaseModel
	{
		/// <summary>
		/// LastMessage is an int? and ActionCodeMask an int?, while Filter and DistributionList are
		/// strings.
		/// </summary>
		string DisplayName { get; set; }
		string MonitorInstance { get; set; }
		string MessageTemplate { get; set; }
		int? LastMessage { get; set; }
		DateTime? ScheduledDateTime { get; set; }
		string WorkflowInstance { get; set; }
		int? ActionCodeMask { get; set; }
		string Filter { get; set; }
		string DistributionList { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
	}
	public partial interface IOpportunityModel : IBaseModel
	{
		/// <summary>
		/// Type is a string here, not a type model; the dates, probabilities and contact IDs use
		/// System.Nullable, and AccountID is the one required key.
		/// </summary>
		string StageName { get; set; }
		string Type { get; set; }
		string DeliveryInstructions { get; set; }
		string PurchaseOrder { get; set; }
		System.Nullable<System.DateTime> CloseDate { get; set; }
		System.Nullable<decimal> ProbabilityOfClose { get; set; }
		System.Nullable<decimal> ProbabilityOfWin { get; set; }
		int AccountID { get; set; }
		IAccountModel Account { get; set; }
		System.Nullable<int> PrimaryContactID { get; set; }
		IContactModel PrimaryContact { get; set; }
		System.Nullable<int> ClientProjectContactID { get; set; }
		IContactModel ClientProjectContact { get; set; }
		System.Nullable<int> OFTDeliveryContactID { get; set; }
		IContactModel OFTDeliveryContact { get; set; }
	}
	public partial interface IPackageModel : INameableBaseModel
	{
		/// <summary>
		/// IShipmentProvider.GetRates takes a list of these. Weight and the three dimensions are
		/// non-nullable decimals, while PackageQuantity is nullable.
		/// </summary>
		decimal Weight { get; set; }
		decimal Width { get; set; }
		decimal Height { get; set; }
		decimal Depth { get; set; }
		bool IsCustom { get; set; }
		decimal? PackageQuantity { get; set; }
		string ItemCode { get; set; }
		string ItemName { get; set; }
	}
	public partial interface IPatientCaseModel : ISalesCollectionBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Adds two nullable surgery dates; it is the master model of
		/// IAssociatePatientCaseAttributes, and TaxEntityType has no member for it.
		/// </summary>
		DateTime? SurgeryStart { get; set; }
		DateTime? SurgeryFinish { get; set; }
	}
	public partial interface IPaymentMethodModel : INameableBaseModel
	{
	}
	public partial interface IPaymentModel : IBaseModel
	{
		/// <summary>
		/// IPaymentProvider and IPaymentWallet take this model as input. Authorized and Received
		/// are nullable bools with their own dates.
		/// </summary>
		decimal? Amount { get; set; }
		string PaymentData { get; set; }
		bool? Authorized { get; set; }
		string AuthCode { get; set; }
		bool? Received { get; set; }
		DateTime? StatusDate { get; set; }
		DateTime? AuthDate { get; set; }
		DateTime? ReceivedDate { get; set; }
		DateTime? PaymentDate { get; set; }
		string ReferenceNo { get; set; }
		string Response { get; set; }
		string ExternalCustomerID { get; set; }
		string ExternalPaymentID { get; set; }
		int? CardTypeID { get; set; }
		/// <summary>
		/// CardNumber, CardMask and Last4CardDigits are three separate strings beside CVV and AVS;
		/// Token, ExternalCustomerID and ExternalPaymentID are plain strings.
		/// </summary>
		string CardNumber { get; set; }
		string CardMask { get; set; }
		string CVV { get; set; }
		string AVS { get; set; }
		string Last4CardDigits { get; set; }
		int? ExpirationMonth { get; set; }
		int? ExpirationYear { get; set; }
		string TransactionNumber { get; set; }
		string Token { get; set; }
		/// <summary>
		/// StatusID and TypeID are bare nullable ints without models; ISalesOrderPaymentModel links
		/// a payment to a sales order.
		/// </summary>
		int? BillingContactID { get; set; }
		int? PaymentMethodID { get; set; }
		string PaymentMethodName { get; set; }
		int? StatusID { get; set; }
		int? TypeID { get; set; }
		ICartModel Cart { get; set; }
	}
	public partial interface IPricePointModel : ITypableBaseModel
	{
	}
	public partial interface IPriceRoundingModel : IBaseModel
	{
		/// <summary>
		/// Three key strings for product, currency and price point, a unit of measure, and three
		/// non-nullable ints whose meanings the interface does not state; IProductPricePointModel
		/// refers to it.
		/// </summary>
		string ProductKey { get; set; }
		string CurrencyKey { get; set; }
		string PricePointKey { get; set; }
		string UnitOfMeasure { get; set; }
		int RoundHow { get; set; }
		int RoundTo { get; set; }
		int RoundingAmount { get; set; }
	}
	public partial interface IProductAssociationModel : IBaseModel, IHaveANullableTypeBaseModel<ITypeModel>, IHaveAttributesBaseModel
	{
		/// <summary>
		/// Links a primary and an associated product, each by required ID, model and key. With a
		/// nullable type and attributes it is the slave model of IAssociateProductsWorkflow and the
		/// master model of IAssociateProductAssociationAttributeValues; IProductModel holds it in
		/// ProductAssociations and ProductsAssociatedWith.
		/// </summary>
		decimal? Quantity { get; set; }
		string UnitOfMeasure { get; set; }
		int? SortOrder { get; set; }
		int PrimaryProductID { get; set; }
		IProductModel PrimaryProduct { get; set; }
		string PrimaryProductKey { get; set; }
		int AssociatedProductID { get; set; }
		IProductModel AssociatedProduct { get; set; }
		string AssociatedProductKey { get; set; }
	}
	public partial interface IProductByCategoryModel
	{
		/// <summary>
		/// Outside IBaseModel; IQuickOrderFormProductsModel holds a list of these.
		/// </summary>
		int? CategoryID { get; set; }
		string CategoryName { get; set; }
		int? SortOrder { get; set; }
		List<IProductSimplifiedModel> Products { get; set; }
	}
	public partial interface IProductCategoryAssociationModel : IBaseModel
	{
		/// <summary>
		/// Keys use Id casing, ProductCatgoryId spelled so, all non-nullable ints.
		/// </summary>
		int ProductId { get; set; }
		int ProductInCategoryId { get; set; }
		int ProductCatgoryId { get; set; }
		string ProductCategoryName { get; set; }
		int ProductCategoryTypeId { get; set; }
	}
	public partial interface IProductCategoryModel : IBaseModel, IHaveJsonAttributesBaseModel, IHaveAttributesBaseModel
	{
		/// <summary>
		/// Carries attributes twice, as the JSON members of IHaveJsonAttributesBaseModel and as the
		/// Attributes list. It is the slave model of IAssociateProductCategoriesWorkflow and the
		/// master model of IAssociateProductCategoryAttributeValues.
		/// </summary>
		int? SortOrder { get; set; }
		int CategoryID { get; set; }
		ICategoryModel Category { get; set; }
		string CategoryKey { get; set; }
		string CategoryName { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
	}
	public partial interface IProductCategorySelectorModel : INameableBaseModel
	{
		/// <summary>
		/// Declares its own tree; HasChildren is bool? here against bool in the parent mixin, and
		/// the two Selected flags are independent.
		/// </summary>
		int? ParentID { get; set; }
		int? SortOrder { get; set; }
		bool? HasChildren { get; set; }
		bool IsSelfSelected { get; set; }
		bool IsChildSelected { get; set; }
		List<IProductCategorySelectorModel> Children { get; set; }
	}
	public partial interface IProductCompatibilitySearchResultModel : IBaseModel
	{
		int ProductID { get; set; }
		string ProductCode { get; set; }
		string ProductDescription { get; set; }
	}
	public partial interface IProductDetailModel : IBaseModel
	{
		/// <summary>
		/// NumberInStock is an int while IProductModel keeps stock as decimal?; StockStatus is a
		/// string.
		/// </summary>
		int ProductID { get; set; }
		string ProductShortDescription { get; set; }
		decimal ProductPrice { get; set; }
		int NumberInStock { get; set; }
		string StockStatus { get; set; }
		string ProductCode { get; set; }
		string ProductThumbnail { get; set; }
		string ProductImage { get; set; }
		string ProductDescription { get; set; }
		string ProductTechnicalSpecs { get; set; }
	}
	public partial interface IProductFindModel : IBaseSearchModel
	{
		string ProductNumber { get; set; }
		string ProductUse { get; set; }
		string Manufacturer { get; set; }
		string ProductModel { get; set; }
		string Function { get; set; }
	}
	public partial interface IProductFindResultModel : IBaseModel
	{
		/// <summary>
		/// PurchaseOrderID is a string here; NumberInStock is an int and IsKit a plain bool.
		/// </summary>
		int ProductID { get; set; }
		string ProductImage { get; set; }
		string ProductCode { get; set; }
		string ProductInformation { get; set; }
		string PurchaseOrderID { get; set; }
		decimal ProductPrice { get; set; }
		string ProductInventoryLocation { get; set; }
		string ProductBin { get; set; }
		int NumberInStock { get; set; }
		string StockStatus { get; set; }
		bool IsKit { get; set; }
	}
	public partial interface IProductInventoryLocationSectionModel : IBaseModel
	{
		/// <summary>
		/// Nullable decimal quantities per product and section, the pair IProductModel holds as
		/// StockQuantity and StockQuantityBroken; the slave model of
		/// IAssociateProductInventoryLocationSectionsWorkflow.
		/// </summary>
		decimal? Quantity { get; set; }
		decimal? QuantityBroken { get; set; }
		int InventoryLocationSectionID { get; set; }
		IInventoryLocationSectionModel InventoryLocationSection { get; set; }
		string InventoryLocationSectionKey { get; set; }
		string InventoryLocationSectionName { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
	}
	public partial interface IProductModel : INameableBaseModel, IHaveANullableTypeBaseModel<ITypeModel>, IHaveAParentBaseModel<IProductModel>, IHaveAttributesBaseModel
	{
		/// <summary>
		/// A named product with a nullable type, a parent tree and attributes. Most values, prices,
		/// stock, limits, kit fields and dimensions, are nullable, while IsVisible and
		/// IsUnlimitedStock are plain bools.
		/// </summary>
		string SeoKeywords { get; set; }
		string SeoUrl { get; set; }
		string SeoDescription { get; set; }
		string SeoMetaData { get; set; }
		string SeoPageTitle { get; set; }
		string ManufacturerPartNumber { get; set; }
		string ShortDescription { get; set; }
		bool IsVisible { get; set; }
		bool? IsQuotable { get; set; }
		bool? IsTaxable { get; set; }
		bool? IsSale { get; set; }
		bool? IsFreeShipping { get; set; }
		/// <summary>
		/// Four independent nullable prices; the interface does not say which one a price
		/// calculation uses.
		/// </summary>
		decimal? PriceBase { get; set; }
		decimal? PriceReduction { get; set; }
		decimal? PriceSale { get; set; }
		decimal? PriceMsrp { get; set; }
		decimal? HandlingCharge { get; set; }
		decimal? StockQuantity { get; set; }
		decimal? StockQuantityBroken { get; set; }
		bool IsUnlimitedStock { get; set; }
		bool? AllowBackOrder { get; set; }
		bool? IsDiscontinued { get; set; }
		string UnitOfMeasure { get; set; }
		/// <summary>
		/// A plain and an IfPastPurchased form for each limit, all nullable decimals;
		/// IProductSimplifiedModel repeats them.
		/// </summary>
		decimal? MinimumPurchaseQuantity { get; set; }
		decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }
		decimal? MaximumPurchaseQuantity { get; set; }
		decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }
		/// <summary>
		/// The kit members pair string key and capacity with nullable decimals;
		/// IProductSimplifiedModel carries them too.
		/// </summary>
		string KitParentKeyForQuantity { get; set; }
		decimal? KitQuantityOfParent { get; set; }
		string KitCapacity { get; set; }
		decimal? KitBaseQuantityPriceMultiplier { get; set; }
		DateTime? AvailableStartDate { get; set; }
		DateTime? AvailableEndDate { get; set; }
		decimal? Weight { get; set; }
		decimal? Width { get; set; }
		decimal? Depth { get; set; }
		decimal? Height { get; set; }
		long? ProductHash { get; set; }
		decimal? VariationsSum { get; set; }
		string ImageFileName { get; set; }
		bool? PurchaseableByCurrentUser { get; set; }
		int? SortOrder { get; set; }
		bool InWishList { get; set; }
		int? CompanyID { get; set; }
		ICompanyModel Company { get; set; }
		int? PackageID { get; set; }
		IPackageModel Package { get; set; }
		/// <summary>
		/// The element types here and below are the slave models of the product association
		/// workflows: images and files, vendor, manufacturer and category links, price points,
		/// inventory sections and product associations.
		/// </summary>
		List<IFileModel> ProductImages { get; set; }
		List<IFileModel> ProductFiles { get; set; }
		List<IProductModel> Variations { get; set; }
		List<IVendorProductModel> VendorProducts { get; set; }
		List<IManufacturerProductModel> ManufacturerProducts { get; set; }
		List<IProductCategoryModel> ProductCategories { get; set; }
		List<IProductPricePointModel> ProductPricePoints { get; set; }
		List<ICompanyProductModel> CompanyProducts { get; set; }
		List<IDiscountModel> DiscountProducts { get; set; }
		List<IFavoriteModel> Favorites { get; set; }
		List<IProductAssociationModel> ProductAssociations { get; set; }
		List<IAttributeModel> ProductAttributeFilterValues { get; set; }
		List<IInventoryModel> Inventories { get; set; }
		List<IProductInventoryLocationSectionModel> ProductInventoryLocationSections { get; set; }
		List<IProductReviewModel> ProductReviews { get; set; }
		List<IProductAssociationModel> ProductsAssociatedWith { get; set; }
		List<IRecallNoticeProductModel> RecallNoticeProducts { get; set; }
		/// <summary>
		/// CartItems, SalesOrderItems and PatientCaseItems share ISalesItemBaseModel; the two
		/// variation lists share ISalesItemVariationModel.
		/// </summary>
		List<ISalesItemBaseModel> CartItems { get; set; }
		List<ISalesItemVariationModel> CartItemVariations { get; set; }
		List<ISalesItemVariationModel> PurchaseOrderItemVariations { get; set; }
		List<ISalesItemBaseModel> SalesOrderItems { get; set; }
		List<ISalesItemBaseModel> PatientCaseItems { get; set; }
	}
	public partial interface IProductPricePointModel : IBaseModel
	{
		/// <summary>
		/// ProductID is required and PricePointID nullable. Price and PercentDiscount are both
		/// nullable, and MinQuantity and MaxQuantity are int? while sales item quantities are
		/// decimal.
		/// </summary>
		int ProductID { get; set; }
		string ProductKey { get; set; }
		int? PricePointID { get; set; }
		string PricePointKey { get; set; }
		string PricePointName { get; set; }
		IPricePointModel PricePoint { get; set; }
		decimal? Price { get; set; }
		decimal? PercentDiscount { get; set; }
		int? MinQuantity { get; set; }
		int? MaxQuantity { get; set; }
		string UnitOfMeasure { get; set; }
		/// <summary>
		/// A nullable link to an IPriceRoundingModel.
		/// </summary>
		int? PriceRoundingID { get; set; }
		IPriceRoundingModel PriceRounding { get; set; }
	}
	public partial interface IProductReviewInformationModel : IBaseModel
	{
		/// <summary>
		/// Value is a nullable decimal and Count a required int; ReviewTypeID is nullable.
		/// </summary>
		int ProductID { get; set; }
		int? ReviewTypeID { get; set; }
		decimal? Value { get; set; }
		int Count { get; set; }
		List<IProductReviewModel> Reviews { get; set; }
	}
	public partial interface IProductReviewModel : IBaseModel
	{
		int ReviewedProductID { get; set; }
		IProductModel ReviewedProduct { get; set; }
		int ReviewID { get; set; }
		IReviewModel Review { get; set; }
	}
	public partial interface IProductSimplifiedModel
	{
		/// <summary>
		/// A cut-down product outside IBaseModel, declaring its own nullable ID, ParentID and
		/// CustomKey and a Children list of its own type. It keeps the prices, stock, limits and
		/// kit fields of IProductModel, so a change to those may need to be made here too.
		/// </summary>
		int? ID { get; set; }
		int? ParentID { get; set; }
		string Name { get; set; }
		string ShortDescription { get; set; }
		decimal? PriceBase { get; set; }
		decimal? PriceMsrp { get; set; }
		decimal? PriceReduction { get; set; }
		decimal? PriceSale { get; set; }
		string CustomKey { get; set; }
		string SeoUrl { get; set; }
		List<IProductSimplifiedModel> Children { get; set; }
		List<IProductPricePointModel> ProductPricePoints { get; set; }
		decimal? VariationsSum { get; set; }
		decimal? StockQuantity { get; set; }
		bool? AllowBackOrder { get; set; }
		bool? IsDiscontinued { get; set; }
		string UnitOfMeasure { get; set; }
		decimal? MinimumPurchaseQuantity { get; set; }
		decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }
		decimal? MaximumPurchaseQuantity { get; set; }
		decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }
		string KitParentKeyForQuantity { get; set; }
		decimal? KitQuantityOfParent { get; set; }
		string KitCapacity { get; set; }
		decimal? KitBaseQuantityPriceMultiplier { get; set; }
	}
	public partial interface IPurchaseOrderModel : ISalesCollectionBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// VendorID, InventoryLocationID and FreeOnBoardID are bare nullable IDs with no models. It
		/// is the master model of IAssociatePurchaseOrderAttributes, but TaxEntityType has no
		/// member for it.
		/// </summary>
		int? VendorID { get; set; }
		int? InventoryLocationID { get; set; }
		int? FreeOnBoardID { get; set; }
		DateTime? ReleaseDate { get; set; }
		DateTime? EstimatedReceiptDate { get; set; }
		DateTime? ActualReceiptDate { get; set; }
	}
	public partial interface IPurchaseOrderSearchResultModel : IBaseModel
	{
		/// <summary>
		/// SalesOrderIDs is one string here, unlike the List&lt;int&gt; SalesInvoiceIDs of
		/// ISalesOrderModel.
		/// </summary>
		string VendorName { get; set; }
		decimal Quantity { get; set; }
		DateTime? EstimatedArrivalDate { get; set; }
		string Status { get; set; }
		string SalesOrderIDs { get; set; }
		DateTime? DateReleased { get; set; }
		DateTime? DateReceived { get; set; }
	}
	public partial interface IQuickOrderFormProductsModel
	{
		/// <summary>
		/// Outside IBaseModel: header strings and a list of IProductByCategoryModel groups.
		/// </summary>
		List<string> Headers { get; set; }
		List<IProductByCategoryModel> ProductsByCategory { get; set; }
	}
	public partial interface IRecallNoticeModel : INameableBaseModel
	{
		/// <summary>
		/// Quantity, Effected, Status and EventID are strings; the dates and MailToAddressID are
		/// nullable. The link rows are the slave models of IAssociateRecallNoticeProductsWorkflow,
		/// where Quantity is decimal? instead.
		/// </summary>
		string Reason { get; set; }
		string Quantity { get; set; }
		string Effected { get; set; }
		string Status { get; set; }
		string EventID { get; set; }
		DateTime? InitiationDate { get; set; }
		DateTime? ClassificationDate { get; set; }
		DateTime? TerminationDate { get; set; }
		DateTime? ReportDate { get; set; }
		int? MailToAddressID { get; set; }
		IAddressModel MailToAddress { get; set; }
		List<IRecallNoticeProductModel> RecallNoticeProducts { get; set; }
	}
	public partial interface IRecallNoticeProductModel : IBaseModel
	{
		decimal? Quantity { get; set; }
		int RecallNoticeID { get; set; }
		IRecallNoticeModel RecallNotice { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
	}
	public partial interface IRecentlyUsedAddressModel
	{
		/// <summary>
		/// Two contacts only, with no keys of its own.
		/// </summary>
		IContactModel ShippingContact { get; set; }
		IContactModel BillingContact { get; set; }
	}
	public partial interface IRegionModel : INameableBaseModel
	{
		/// <summary>
		/// The middle place level: a required CountryID with the country by model and key,
		/// Districts below, and region tax rates.
		/// </summary>
		string Code { get; set; }
		int CountryID { get; set; }
		ICountryModel Country { get; set; }
		string CountryKey { get; set; }
		List<IDistrictModel> Districts { get; set; }
		List<ITaxRegionModel> TaxRegions { get; set; }
		List<IInterRegionModel> InterRegionKeys { get; set; }
		List<IInterRegionModel> InterRegionRelations { get; set; }
	}
	public partial interface IReportModel : INameableBaseModel
	{
		/// <summary>
		/// Declares TypeID, Type, TypeKey and TypeName itself, the shape of
		/// IHaveATypeBaseModel&lt;IReportTypeModel&gt; without extending it, so a constraint on
		/// that mixin does not accept a report. RunByUserID is required.
		/// </summary>
		int TypeID { get; set; }
		IReportTypeModel Type { get; set; }
		string TypeKey { get; set; }
		string TypeName { get; set; }
		int TotalNumberOfResults { get; set; }
		string ResultsData { get; set; }
		int RunByUserID { get; set; }
		IUserModel RunByUser { get; set; }
	}
	public partial interface IReportTypeModel : ITypableBaseModel
	{
		/// <summary>
		/// The template is a byte array.
		/// </summary>
		byte[] Template { get; set; }
	}
	public partial interface IReviewModel : INameableBaseModel
	{
		/// <summary>
		/// TypeID, the submitting and approving user IDs and Rating are all nullable.
		/// </summary>
		int? TypeID { get; set; }
		int? SubmittedByUserID { get; set; }
		int? ApprovedByUserID { get; set; }
		int? Rating { get; set; }
	}
	public partial interface ISalesCollectionBaseModel : IBaseModel, IHaveANullableTypeBaseModel<ITypeModel>, IHaveAttributesBaseModel
	{
		/// <summary>
		/// The base of ICartModel, IPatientCaseModel, IPurchaseOrderModel, ISalesInvoiceModel,
		/// ISalesOrderModel and ISalesQuoteModel; ISalesItemBaseModel.Master has this type.
		/// TaxEntityType covers cart, sales order, sales invoice and sales quote, not patient case
		/// or purchase order.
		/// </summary>
		DateTime? DueDate { get; set; }
		DateTime? OriginalDate { get; set; }
		/// <summary>
		/// The subtotals and Total are separate decimals with Totals as an ICartTotals; no member
		/// here derives Total from them.
		/// </summary>
		decimal SubtotalItems { get; set; }
		decimal SubtotalShipping { get; set; }
		decimal SubtotalTaxes { get; set; }
		decimal SubtotalFees { get; set; }
		decimal SubtotalHandling { get; set; }
		decimal SubtotalDiscounts { get; set; }
		decimal Total { get; set; }
		ICartTotals Totals { get; set; }
		/// <summary>
		/// ShippingSameAsBilling is a nullable bool beside separate nullable contact and address
		/// IDs.
		/// </summary>
		bool? ShippingSameAsBilling { get; set; }
		int? BillingContactID { get; set; }
		IContactModel BillingContact { get; set; }
		int? ShippingContactID { get; set; }
		IContactModel ShippingContact { get; set; }
		int? ShippingAddressID { get; set; }
		IAddressModel ShippingAddress { get; set; }
		int? ShipOptionID { get; set; }
		IShipOptionModel ShipOption { get; set; }
		/// <summary>
		/// StatusID is int? here rather than through IHaveAStatusBaseModel, whose StatusID is
		/// non-nullable, so these models do not meet a constraint on that mixin.
		/// </summary>
		int? StatusID { get; set; }
		IStatusModel Status { get; set; }
		string StatusKey { get; set; }
		string StatusName { get; set; }
		/// <summary>
		/// User and Account are optional, each by nullable ID, key and model.
		/// </summary>
		int? UserID { get; set; }
		IUserModel User { get; set; }
		string UserKey { get; set; }
		int? AccountID { get; set; }
		string AccountKey { get; set; }
		IAccountModel Account { get; set; }
		/// <summary>
		/// ITaxProvider.Calculate takes the items as List&lt;ISalesItemBaseModel&gt;.
		/// </summary>
		List<ISalesItemBaseModel> SalesItems { get; set; }
		List<IDiscountModel> Discounts { get; set; }
	}
	public partial interface ISalesInvoiceModel : ISalesCollectionBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Holds one nullable SalesOrderID and also a list of ISalesOrderSalesInvoiceModel links.
		/// </summary>
		int? SalesOrderID { get; set; }
		List<IPaymentModel> PaymentDetail { get; set; }
		List<ISalesOrderSalesInvoiceModel> AssociatedSalesOrders { get; set; }
	}
	public partial interface ISalesItemBaseModel : INameableBaseModel
	{
		/// <summary>
		/// Quantity, UnitCorePrice and ExtendedPrice are required decimals, UnitSoldPrice and
		/// QuantityBackOrdered nullable; no member derives ExtendedPrice. ITaxProvider takes both
		/// the items and the shipping line in this type.
		/// </summary>
		decimal Quantity { get; set; }
		decimal? QuantityBackOrdered { get; set; }
		decimal UnitCorePrice { get; set; }
		decimal? UnitSoldPrice { get; set; }
		decimal ExtendedPrice { get; set; }
		/// <summary>
		/// SourceID is a required int, SourceType and ItemType nullable ints whose values the
		/// interface does not name.
		/// </summary>
		int SourceID { get; set; }
		int? SourceType { get; set; }
		int? ItemType { get; set; }
		string UnitOfMeasure { get; set; }
		string Sku { get; set; }
		decimal? QuantityReceived { get; set; }
		decimal? NewQuantityReceived { get; set; }
		/// <summary>
		/// Product and alternative product each come by nullable ID, model and five strings.
		/// </summary>
		int? ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
		string ProductThumbnailImage { get; set; }
		string ProductDescription { get; set; }
		string ProductSeoUrl { get; set; }
		int? AltProductID { get; set; }
		IProductModel AltProduct { get; set; }
		string AltProductKey { get; set; }
		string AltProductName { get; set; }
		string AltProductThumbnailImage { get; set; }
		string AltProductDescription { get; set; }
		string AltProductSeoUrl { get; set; }
		int? UserID { get; set; }
		IUserModel User { get; set; }
		string UserKey { get; set; }
		/// <summary>
		/// MasterID is a non-nullable int, so an item always has a master ID value even when Master
		/// is not set.
		/// </summary>
		int MasterID { get; set; }
		string MasterKey { get; set; }
		ISalesCollectionBaseModel Master { get; set; }
		int? StatusID { get; set; }
		IStatusModel Status { get; set; }
		string StatusKey { get; set; }
		string StatusName { get; set; }
		/// <summary>
		/// Attributes is declared here directly, not through IHaveAttributesBaseModel, so items do
		/// not meet the model constraint of the attribute workflows.
		/// </summary>
		List<int> VariantIDs { get; set; }
		List<ISalesItemVariationModel> Variations { get; set; }
		List<IDiscountModel> Discounts { get; set; }
		List<IAttributeModel> Attributes { get; set; }
		/// <summary>
		/// SalesOrderDate is a required DateTime, unlike the nullable arrival and receipt dates.
		/// </summary>
		DateTime SalesOrderDate { get; set; }
		string ShippingCarrierName { get; set; }
		string ShippingCarrierMethodName { get; set; }
		string TrackingNumber { get; set; }
		DateTime? EstimatedArrival { get; set; }
		DateTime? DateReceived { get; set; }
		/// <summary>
		/// CartSessionID is Guid?, the type of ICartModel.SessionID.
		/// </summary>
		Guid? CartSessionID { get; set; }
		int? MaxAllowedInCart { get; set; }
		int? VendorProductID { get; set; }
		IVendorProductModel VendorProduct { get; set; }
		/// <summary>
		/// ProductDownloads is a list of strings.
		/// </summary>
		List<IInventoryModel> Inventories { get; set; }
		List<IShipmentModel> Shipments { get; set; }
		List<string> ProductDownloads { get; set; }
	}
	public partial interface ISalesItemVariationModel : IBaseModel
	{
		/// <summary>
		/// A variation row under a master item by required MasterID and ProductID.
		/// </summary>
		int MasterID { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
	}
	public partial interface ISalesOrderContactModel : IBaseModel
	{
		/// <summary>
		/// Name and address strings, with a nullable CountryID beside the Country string.
		/// </summary>
		string Name { get; set; }
		string FirstName { get; set; }
		string LastName { get; set; }
		string Address1 { get; set; }
		string Address2 { get; set; }
		string City { get; set; }
		string State { get; set; }
		string PostalCode { get; set; }
		string Country { get; set; }
		int? CountryID { get; set; }
		string Phone { get; set; }
		string Email { get; set; }
	}
	public partial interface ISalesOrderItemDiscountModel
	{
		/// <summary>
		/// Outside IBaseModel, keyed by its own SalesOrderItemDiscountID; DiscountCodeID is the one
		/// nullable key.
		/// </summary>
		int SalesOrderItemDiscountID { get; set; }
		int SalesOrderID { get; set; }
		int SalesOrderItemID { get; set; }
		string DiscountName { get; set; }
		string DiscountDescription { get; set; }
		int? DiscountCodeID { get; set; }
		string DiscountCode { get; set; }
		ISalesItemBaseModel SalesItem { get; set; }
	}
	public partial interface ISalesOrderItemShipmentModel : IBaseModel
	{
		/// <summary>
		/// Links an item and a shipment, both required.
		/// </summary>
		int SalesOrderItemID { get; set; }
		ISalesItemBaseModel SalesOrderItem { get; set; }
		int ShipmentID { get; set; }
		IShipmentModel Shipment { get; set; }
	}
	public partial interface ISalesOrderModel : ISalesCollectionBaseModel, IHaveAParentBaseModel<ISalesOrderModel>, IHaveNotesBaseModel
	{
		/// <summary>
		/// Extends IHaveAParentBaseModel&lt;ISalesOrderModel&gt;, the form
		/// IAssociateSalesOrderChildrenWorkflow requires. SalesInvoiceIDs is a plain
		/// List&lt;int&gt; and CustomerPriorityID a bare nullable ID.
		/// </summary>
		string PurchaseOrderNumber { get; set; }
		decimal? BalanceDue { get; set; }
		string TrackingNumber { get; set; }
		DateTime? OrderApprovedDate { get; set; }
		string OrderStateName { get; set; }
		int? CustomerPriorityID { get; set; }
		List<int> SalesInvoiceIDs { get; set; }
		List<ISalesOrderPaymentModel> SalesOrderPayments { get; set; }
	}
	public partial interface ISalesOrderPaymentModel : IBaseModel
	{
		/// <summary>
		/// Both sides required by ID and model; ISalesOrderPurchaseOrderModel,
		/// ISalesOrderSalesInvoiceModel and ISalesQuoteSalesOrderModel have the same shape.
		/// </summary>
		int PaymentID { get; set; }
		IPaymentModel Payment { get; set; }
		int SalesOrderID { get; set; }
		ISalesOrderModel SalesOrder { get; set; }
	}
	public partial interface ISalesOrderPurchaseOrderModel : IBaseModel
	{
		int PurchaseOrderID { get; set; }
		IPurchaseOrderModel PurchaseOrder { get; set; }
		int SalesOrderID { get; set; }
		ISalesOrderModel SalesOrder { get; set; }
	}
	public partial interface ISalesOrderSalesInvoiceModel : IBaseModel
	{
		int SalesInvoiceID { get; set; }
		ISalesInvoiceModel SalesInvoice { get; set; }
		int SalesOrderID { get; set; }
		ISalesOrderModel SalesOrder { get; set; }
	}
	public partial interface ISalesOrderShippingModel
	{
		/// <summary>
		/// Outside IBaseModel, with two nullable dates.
		/// </summary>
		string TrackingNumber { get; set; }
		DateTime? ArrivalDate { get; set; }
		DateTime? EstimatedDeliveryDate { get; set; }
	}
	public partial interface ISalesQuoteModel : ISalesCollectionBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Adds only its sales order links to the sales collection base and notes.
		/// </summary>
		List<ISalesQuoteSalesOrderModel> AssociatedSalesOrders { get; set; }
	}
	public partial interface ISalesQuoteSalesOrderModel : IBaseModel
	{
		int SalesQuoteID { get; set; }
		ISalesQuoteModel SalesQuote { get; set; }
		int SalesOrderID { get; set; }
		ISalesOrderModel SalesOrder { get; set; }
	}
	public partial interface ISettingModel : IBaseModel, IHaveATypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// A required type plus a Value string, with no name of its own.
		/// </summary>
		string Value { get; set; }
	}
	public partial interface IShipCarrierMethodModel : INameableBaseModel
	{
		/// <summary>
		/// A named method under a required ShipCarrierID.
		/// </summary>
		int ShipCarrierID { get; set; }
		IShipCarrierModel ShipCarrier { get; set; }
	}
	public partial interface IShipCarrierModel : IContactableBaseModel
	{
		/// <summary>
		/// IsInbound and IsOutbound are independent bools, so a carrier can be both; PickupTime and
		/// AddressID are nullable.
		/// </summary>
		string PointOfContact { get; set; }
		bool IsInbound { get; set; }
		bool IsOutbound { get; set; }
		string Username { get; set; }
		string Authentication { get; set; }
		string AccountNumber { get; set; }
		string SalesRep { get; set; }
		DateTime? PickupTime { get; set; }
		int? AddressID { get; set; }
		IAddressModel Address { get; set; }
		List<IShipCarrierMethodModel> ShipCarrierMethods { get; set; }
	}
	public partial interface IShipOptionModel : INameableBaseModel
	{
		/// <summary>
		/// Rate and EstimatedDeliveryDate are nullable, ShipCarrierMethodID required.
		/// </summary>
		DateTime? EstimatedDeliveryDate { get; set; }
		decimal? Rate { get; set; }
		int ShipCarrierMethodID { get; set; }
		IShipCarrierMethodModel ShipCarrierMethod { get; set; }
	}
	public partial interface IShipViaModel : IBaseModel
	{
		string AccountNumber { get; set; }
		string Notes { get; set; }
		int ShipCarrierID { get; set; }
		IShipCarrierModel ShipCarrier { get; set; }
	}
	public partial interface IShipmentEventModel : IBaseModel
	{
		/// <summary>
		/// EventDate, AddressID and ShipmentID are all required.
		/// </summary>
		string Note { get; set; }
		System.DateTime EventDate { get; set; }
		int AddressID { get; set; }
		IAddressModel Address { get; set; }
		int ShipmentID { get; set; }
		IShipmentModel Shipment { get; set; }
	}
	public partial interface IShipmentModel : IBaseModel, IHaveANullableTypeBaseModel<ITypeModel>
	{
		/// <summary>
		/// OriginContactID and DestinationContactID are required, matching the shipment lists of
		/// IContactModel. StatusID is int? here rather than through IHaveAStatusBaseModel.
		/// </summary>
		string Reference1 { get; set; }
		string Reference2 { get; set; }
		string Reference3 { get; set; }
		string TrackingNumber { get; set; }
		string Destination { get; set; }
		string LastLocation { get; set; }
		string CompanyName { get; set; }
		/// <summary>
		/// NegotiatedRate and PublishedRate are separate nullable decimals; CarrierName and
		/// ShipMethod are strings beside the nullable carrier and method IDs and models.
		/// </summary>
		int? VarianceLevel { get; set; }
		DateTime? ShipDate { get; set; }
		DateTime? EstimatedDeliveryDate { get; set; }
		DateTime? DateDelivered { get; set; }
		decimal? NegotiatedRate { get; set; }
		decimal? PublishedRate { get; set; }
		string CarrierName { get; set; }
		string ShipMethod { get; set; }
		int? ShipCarrierID { get; set; }
		IShipCarrierModel ShipCarrier { get; set; }
		int? ShipCarrierMethodID { get; set; }
		IShipCarrierMethodModel ShipCarrierMethod { get; set; }
		int OriginContactID { get; set; }
		IContactModel OriginContact { get; set; }
		int DestinationContactID { get; set; }
		IContactModel DestinationContact { get; set; }
		int? InventoryLocationSectionID { get; set; }
		int? VendorID { get; set; }
		int? StatusID { get; set; }
		IStatusModel Status { get; set; }
		string StatusKey { get; set; }
		string StatusName { get; set; }
	}
	public partial interface IStatusModel : IStatusableBaseModel
	{
	}
	public partial interface IStatusableBaseModel : INameableBaseModel
	{
		/// <summary>
		/// Adds the same two members as ITypableBaseModel, but the interfaces are separate, so a
		/// status model is not a type model.
		/// </summary>
		string DisplayName { get; set; }
		int? SortOrder { get; set; }
	}
	public partial interface ISubscriptionHistoryModel : IBaseModel
	{
		/// <summary>
		/// PaymentDate, PaymentSuccess, PaymentID and SubscriptionID are required;
		/// BillingPeriodsPaid appears here and on ISubscriptionModel.
		/// </summary>
		DateTime PaymentDate { get; set; }
		bool PaymentSuccess { get; set; }
		string Memo { get; set; }
		int BillingPeriodsPaid { get; set; }
		int PaymentID { get; set; }
		IPaymentModel Payment { get; set; }
		int SubscriptionID { get; set; }
		ISubscriptionModel Subscription { get; set; }
	}
	public partial interface ISubscriptionModel : INameableBaseModel
	{
		/// <summary>
		/// EndsOn is nullable; BillingPeriodsTotal and BillingPeriodsPaid are required ints the
		/// interface does not compare.
		/// </summary>
		DateTime MemberSince { get; set; }
		DateTime StartsOn { get; set; }
		DateTime? EndsOn { get; set; }
		int BillingPeriodsTotal { get; set; }
		int BillingPeriodsPaid { get; set; }
		DateTime? LastPaidDate { get; set; }
		decimal Fee { get; set; }
		string Memo { get; set; }
		bool AutoRenew { get; set; }
		bool CanUpgrade { get; set; }
		decimal? CreditUponUpgrade { get; set; }
		/// <summary>
		/// RepeatTypeID is a required bare int, while status, type and payment type are nullable
		/// IDs with generic IStatusModel and ITypeModel members, not mixins.
		/// </summary>
		int RepeatTypeID { get; set; }
		int? PaymentID { get; set; }
		int? SubscriptionStatusID { get; set; }
		IStatusModel SubscriptionStatus { get; set; }
		int? SubscriptionTypeID { get; set; }
		ITypeModel SubscriptionType { get; set; }
		int? SubscriptionPaymentTypeID { get; set; }
		ITypeModel SubscriptionPaymentType { get; set; }
		int? UserID { get; set; }
		string UserKey { get; set; }
		int? AccountID { get; set; }
		string AccountKey { get; set; }
	}
	public partial interface ITaxCountryModel : INameableBaseModel
	{
		/// <summary>
		/// A required decimal Rate and CountryID; the region and district tax models have the same
		/// shape.
		/// </summary>
		decimal Rate { get; set; }
		int CountryID { get; set; }
		ICountryModel Country { get; set; }
	}
	public partial interface ITaxDistrictModel : INameableBaseModel
	{
		decimal Rate { get; set; }
		int DistrictID { get; set; }
		IDistrictModel District { get; set; }
	}
	public partial interface ITaxRegionModel : INameableBaseModel
	{
		decimal Rate { get; set; }
		int RegionID { get; set; }
		IRegionModel Region { get; set; }
	}
	public partial interface ITermModel : IBaseModel
	{
		/// <summary>
		/// CreatedByUserID is required and UpdatedByUserID nullable.
		/// </summary>
		string AccountNumber { get; set; }
		string Notes { get; set; }
		int VendorTermID { get; set; }
		IVendorTermModel VendorTerm { get; set; }
		int CreatedByUserID { get; set; }
		IUserModel CreatedByUser { get; set; }
		int? UpdatedByUserID { get; set; }
		IUserModel UpdatedByUser { get; set; }
	}
	public partial interface ITermsArchiveModel : IBaseModel
	{
		/// <summary>
		/// All five own members are strings; IUserConsentModel refers to it by TermsID.
		/// </summary>
		string Type { get; set; }
		string Version { get; set; }
		string Language { get; set; }
		string Content { get; set; }
		string ContentHash { get; set; }
	}
	public partial interface ITypableBaseModel : INameableBaseModel
	{
		/// <summary>
		/// The base of ITypeModel and typed entries such as IUserTypeModel and ICategoryTypeModel.
		/// </summary>
		string DisplayName { get; set; }
		int? SortOrder { get; set; }
	}
	public partial interface ITypeModel : ITypableBaseModel
	{
	}
	public partial interface IUPSEndOfDayModel : IBaseModel
	{
		/// <summary>
		/// Every member is a string except PackagePackageNegotiatedRatesCharge, which is decimal?,
		/// so weights, charges, dates and counts arrive as text. The members group by prefix into
		/// ship-to, ship-from, third party, third-party receiver, importer, ultimate consignee,
		/// producer, goods, documentation, package and shipment information.
		/// </summary>
		string ShipToEmailAddress { get; set; }
		string ThirdPartyReceiverPostalCode { get; set; }
		string ShipToCustomerID { get; set; }
		string ShipToCompanyorName { get; set; }
		string ShipToAttention { get; set; }
		string ShipToAddress1 { get; set; }
		string ShipToAddress2 { get; set; }
		string ShipToAddress3 { get; set; }
		string ShipToCountryTerritory { get; set; }
		string ShipToPostalCode { get; set; }
		string ShipToCityorTown { get; set; }
		string ShipToStateProvinceCounty { get; set; }
		string ShipToTelephone { get; set; }
		string ShipToFaxNumber { get; set; }
		string ShipToReceiverUPSAccountNumber { get; set; }
		string ShipToResidentialIndicator { get; set; }
		string ShipFromCompanyorName { get; set; }
		string ShipFromAddress1 { get; set; }
		string ShipFromAttention { get; set; }
		string ShipFromAddress2 { get; set; }
		string ShipFromAddress3 { get; set; }
		string ShipFromCountryTerritory { get; set; }
		string ShipFromPostalCode { get; set; }
		string ShipFromCityorTown { get; set; }
		string ShipFromStateProvinceCounty { get; set; }
		string ShipFromTelephone { get; set; }
		string ShipFromFaxNumber { get; set; }
		string ShipFromEmailAddress { get; set; }
		string ShipFromUPSAccountNumber { get; set; }
		string ThirdPartyCustomerID { get; set; }
		string ThirdPartyCompanyorName { get; set; }
		string ThirdPartyAttention { get; set; }
		string ThirdPartyAddress1 { get; set; }
		string ThirdPartyAddress2 { get; set; }
		string ThirdPartyAddress3 { get; set; }
		string ThirdPartyCountryTerritory { get; set; }
		string ThirdPartyCityorTown { get; set; }
		string ThirdPartyStateProvinceCounty { get; set; }
		string ThirdPartyTelephone { get; set; }
		string ThirdPartyFaxNumber { get; set; }
		string ThirdPartyUPSAccountNumber { get; set; }
		string InternationalDocumentationInvoiceImporterSameAsShipTo { get; set; }
		string InternationalDocumentationInvoiceTermsOfSale { get; set; }
		string InternationalDocumentationInvoiceReasonForExport { get; set; }
		string InternationalDocumentationInvoiceDeclarationStatement { get; set; }
		string InternationalDocumentationInvoiceAdditionalComments { get; set; }
		string InternationalDocumentationInvoiceLineTotal { get; set; }
		string InternationalDocumentationTotalInvoiceAmount { get; set; }
		string InternationalDocumentationCustomsValueTotal { get; set; }
		string InternationalDocumentationDutiescost { get; set; }
		string InternationalDocumentationTaxesandFeescost { get; set; }
		string InternationalDocumentationTotalDutiesandTaxes { get; set; }
		string GoodsPartNumber { get; set; }
		string GoodsDescriptionOfGood { get; set; }
		string GoodsInvNAFTACN22TariffCode { get; set; }
		string GoodsDDTCQuantity { get; set; }
		string GoodsDDTCUnitofMeasure { get; set; }
		string ImporterCustomerID { get; set; }
		string ImporterCompanyorName { get; set; }
		string ImporterAttention { get; set; }
		string ImporterAddress1 { get; set; }
		string ImporterAddress2 { get; set; }
		string ImporterAddress3 { get; set; }
		string ImporterCountryTerritory { get; set; }
		string ImporterCityorTown { get; set; }
		string ImporterStateProvinceCounty { get; set; }
		string ImporterPostalCode { get; set; }
		string ImporterTelephone { get; set; }
		string ImporterUPSAccountNumber { get; set; }
		string UltimateConsigneeCustomerID { get; set; }
		string UltimateConsigneeCompanyorName { get; set; }
		string UltimateConsigneeAttention { get; set; }
		string UltimateConsigneeAddress1 { get; set; }
		string UltimateConsigneeAddress2 { get; set; }
		string UltimateConsigneeAddress3 { get; set; }
		string UltimateConsigneeCountryTerritory { get; set; }
		string UltimateConsigneeCityorTown { get; set; }
		string UltimateConsigneeStateProvinceCounty { get; set; }
		string UltimateConsigneePostalCode { get; set; }
		string UltimateConsigneeTelephone { get; set; }
		string UltimateConsigneeTaxIDNumber { get; set; }
		string ProducerCustomerID { get; set; }
		string ProducerCompanyorName { get; set; }
		string ProducerAttention { get; set; }
		string ProducerAddress1 { get; set; }
		string ProducerAddress2 { get; set; }
		string ProducerAddress3 { get; set; }
		string ProducerCountryTerritory { get; set; }
		string ProducerCityorTown { get; set; }
		string ProducerStateProvinceCounty { get; set; }
		string ProducerPostalCode { get; set; }
		string ProducerTelephone { get; set; }
		string ProducerTaxIDNumber { get; set; }
		string GoodsInvNAFTACOCN22CountryTerritoryOfOrigin { get; set; }
		string GoodsInvoiceCN22Units { get; set; }
		string GoodsInvoiceCN22UnitOfMeasure { get; set; }
		string GoodsInvoiceSEDCN22UnitPrice { get; set; }
		string GoodsCurrencyCode { get; set; }
		string GoodsInvoiceNetWeight { get; set; }
		string GoodsSEDCOGrossWeight { get; set; }
		string GoodsSEDCOLBSorKgs { get; set; }
		string GoodsSEDPrintGoodOnSED { get; set; }
		string GoodsInvoiceSEDCOMarksAndNumbers { get; set; }
		string GoodsSEDScheduleBNumber { get; set; }
		string GoodsSEDScheduleBUnits1 { get; set; }
		string GoodsSEDScheduleBUnits2 { get; set; }
		string GoodsSEDUnitofMeasure1 { get; set; }
		string GoodsSEDUnitofMeasure2 { get; set; }
		string GoodsSEDECCN { get; set; }
		string GoodsDFM { get; set; }
		string GoodsSEDException { get; set; }
		string GoodsSEDLicenseNumber { get; set; }
		string GoodsSEDLicenseExpirationDate { get; set; }
		string GoodsSEDExportCode { get; set; }
		string GoodsDDTCRegistrationNumber { get; set; }
		string GoodsDDTCSignificantMilitaryEquipmentIndicator { get; set; }
		string GoodsDDTCEligiblePartyCertificationIndicator { get; set; }
		string GoodsDDTCUSMLCategoryCode { get; set; }
		string GoodsDDTCLicenseLineNumber { get; set; }
		string GoodsNAFTAPrintGoodOnNAFTA { get; set; }
		string GoodsNAFTAPreferenceCriterion { get; set; }
		string GoodsNAFTAProducer { get; set; }
		string GoodsNAFTAMultipleCountriesTerritoriesofOrigin { get; set; }
		string GoodsNAFTANetCostMethod { get; set; }
		string GoodsNAFTANetCostPeriodStartDate { get; set; }
		string GoodsNAFTANetCostPeriodEndDate { get; set; }
		string GoodsCOPrintGoodOnCO { get; set; }
		string GoodsCONumberOfPackagesContainingGood { get; set; }
		string GoodsSLIPrintGoodOnSLI { get; set; }
		string InternationalDocumentationInvoiceCN22CurrencyCode { get; set; }
		string InternationalDocumentationInvoiceDiscount { get; set; }
		string InternationalDocumentationInvoiceChargesFreight { get; set; }
		string InternationalDocumentationInvoiceChargesInsurance { get; set; }
		string InternationalDocumentationInvoiceChargesOther { get; set; }
		string InternationalDocumentationCustomsValueCurrencyCode { get; set; }
		string InternationalDocumentationCustomsValueOrigin { get; set; }
		string InternationalDocumentationSEDCode { get; set; }
		string InternationalDocumentationSEDPartiesToTransaction { get; set; }
		string InternationalDocumentationSEDUltimateConsigneeSameAsShipTo { get; set; }
		string InternationalDocumentationSEDCountryTerritoryOfUltimateDestination { get; set; }
		string InternationalDocumentationSEDAESTransactionNumber { get; set; }
		string InternationalDocumentationSEDAESTransactionNumberType { get; set; }
		string InternationalDocumentationSEDRoutedTransaction { get; set; }
		string InternationalDocumentationSEDCurrencyConversion { get; set; }
		string InternationalDocumentationCOUPSPrepareCO { get; set; }
		string InternationalDocumentationCOOwnerOrAgent { get; set; }
		string InternationalDocumentationNAFTAProducer { get; set; }
		string InternationalDocumentationNAFTABlanketPeriodStart { get; set; }
		string InternationalDocumentationNAFTABlanketPeriodEnd { get; set; }
		string InternationalDocumentationMovementReferenceNumberMRN { get; set; }
		string InternationalDocumentationCN22GoodsType { get; set; }
		string InternationalDocumentationCN22GoodsTypeOtherDescription { get; set; }
		string InternationalDocumentationRequestDutiesandTaxes { get; set; }
		string InternationalDocumentationVATcost { get; set; }
		string ThirdPartyReceiverCustomerID { get; set; }
		string ThirdPartyReceiverCompanyorName { get; set; }
		string ThirdPartyReceiverAttention { get; set; }
		string ThirdPartyReceiverAddress1 { get; set; }
		string ThirdPartyReceiverAddress2 { get; set; }
		string ThirdPartyReceiverAddress3 { get; set; }
		string ThirdPartyReceiverCountryTerritory { get; set; }
		/// <summary>
		/// Sits among the ThirdPartyReceiver members though its prefix is Package.
		/// </summary>
		string PackageUSPSWeight { get; set; }
		string ThirdPartyReceiverCityorTown { get; set; }
		string ThirdPartyReceiverStateProvinceCounty { get; set; }
		string ThirdPartyReceiverTelephone { get; set; }
		string ThirdPartyReceiverFaxNumber { get; set; }
		string ThirdPartyReceiverUPSAccountNumber { get; set; }
		string PackageVoidIndicator { get; set; }
		string PackagePackageReferenceCharge { get; set; }
		string PackagePackagePublishedCharge { get; set; }
		string PackagePackageType { get; set; }
		string PackageWeight { get; set; }
		string PackageDeliveryConfirmationNegotiatedRatesCharge { get; set; }
		string PackageNonmachinableNegotiatedRatesCharge { get; set; }
		string PackageNonDDUNegotiatedRatesCharge { get; set; }
		string PackageTrackingNumber { get; set; }
		string PackageLargePackageIndicator { get; set; }
		string PackageReference1 { get; set; }
		string PackageReference2 { get; set; }
		string PackageAdditionalHandlingOption { get; set; }
		/// <summary>
		/// The one typed member of the row; the other Package charge members are strings.
		/// </summary>
		decimal? PackagePackageNegotiatedRatesCharge { get; set; }
		string PackageAdditionalHandlingNegotiatedRatesCharge { get; set; }
		string PackageDeliveryConfirmationSignatureRequired { get; set; }
		string PackageDeclaredValueOption { get; set; }
		string PackageDeclaredValueShipperPaid { get; set; }
		string PackageDeclaredValueAmount { get; set; }
		string PackageDeliveryConfirmationOption { get; set; }
		string PackageDeliveryConfirmationReferenceCharge { get; set; }
		string PackageMerchandiseDescriptionforPackage { get; set; }
		string PackageLength { get; set; }
		string PackageWidth { get; set; }
		string PackageHeight { get; set; }
		string ShipmentInformationServiceType { get; set; }
		string ShipmentInformationPageNumber { get; set; }
		string ShipmentInformationShipmentID { get; set; }
		string ShipmentInformationActualWeight { get; set; }
		string ShipmentInformationDimensionalWeight { get; set; }
		string ShipmentInformationBillableWeight { get; set; }
		string ShipmentInformationBillTransportationTo { get; set; }
		string ShipmentInformationBillDutyandTaxTo { get; set; }
		string ShipmentInformationTransitTime { get; set; }
		string ShipmentInformationSaturdayDeliveryNegotiatedRatesCharge { get; set; }
		string ShipmentInformationNumberofPackages { get; set; }
		string ShipmentInformationSaturdayPickupOption { get; set; }
		string ShipmentInformationCollectiondate { get; set; }
	}
	public partial interface IUserActivityModel : IBaseModel
	{
		/// <summary>
		/// UnixTimestamp is a long beside CreatedDate; OperateUserID and OwnerUserID are two
		/// required user IDs.
		/// </summary>
		long UnixTimestamp { get; set; }
		int OperateUserID { get; set; }
		int OwnerUserID { get; set; }
		string Action { get; set; }
	}
	public partial interface IUserConsentModel : IBaseModel
	{
		/// <summary>
		/// Refers to an ITermsArchiveModel by required TermsID; the interface does not state how
		/// AuditHash is formed.
		/// </summary>
		ITermsArchiveModel Terms { get; set; }
		int TermsID { get; set; }
		long UnixTimestamp { get; set; }
		int UserID { get; set; }
		string IpAddress { get; set; }
		string UserAgent { get; set; }
		string ClientPlatform { get; set; }
		string ClientVersion { get; set; }
		string UserType { get; set; }
		string Status { get; set; }
		string EvidenceType { get; set; }
		string EvidenceDetail { get; set; }
		string TriggerEvent { get; set; }
		string AuditHash { get; set; }
		string AuditHashVersion { get; set; }
	}
	public partial interface IUserGroupModel : IBaseModel
	{
		/// <summary>
		/// A nullable LastSeenDate on a required user-group link.
		/// </summary>
		int UserID { get; set; }
		IUserModel User { get; set; }
		int GroupID { get; set; }
		IGroupModel Group { get; set; }
		DateTime? LastSeenDate { get; set; }
	}
	public partial interface IUserModel : IBaseModel, IHaveAContactBaseModel, IHaveATypeBaseModel<IUserTypeModel>, IHaveAStatusBaseModel<IStatusModel>, IHaveAttributesBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// A required ContactID, an IUserTypeModel type, status, attributes and notes; it is the
		/// master model of IAssociateUserAttributeValues.
		/// </summary>
		string UserName { get; set; }
		bool IsEmailSubscriber { get; set; }
		bool IsCatalogSubscriber { get; set; }
		/// <summary>
		/// Plain bools on the user, apart from IsAdministrator on IUserTypeModel.
		/// </summary>
		bool IsSuperAdmin { get; set; }
		bool IsDeleted { get; set; }
		/// <summary>
		/// AccountID is nullable; the Contact strings sit beside the Contact model.
		/// </summary>
		int? AccountID { get; set; }
		string AccountKey { get; set; }
		IAccountModel Account { get; set; }
		IAddressModel BillingAddress { get; set; }
		string ContactEmail { get; set; }
		string ContactFirstName { get; set; }
		string ContactLastName { get; set; }
		List<IDeviceModel> Devices { get; set; }
		List<IGroupModel> Groups { get; set; }
	}
	public partial interface IUserPermissionModel : IBaseModel
	{
		/// <summary>
		/// IUserPermissionSearchResultModel has the same members plus SystemToolName.
		/// </summary>
		int ContactsUserPermissionID { get; set; }
		int ContactsUserID { get; set; }
		int SystemToolID { get; set; }
		bool HasPermission { get; set; }
		bool IsDeleted { get; set; }
	}
	public partial interface IUserPermissionSearchResultModel : IBaseModel
	{
		int ContactsUserPermissionID { get; set; }
		int ContactsUserID { get; set; }
		int SystemToolID { get; set; }
		string SystemToolName { get; set; }
		bool IsDeleted { get; set; }
		bool HasPermission { get; set; }
	}
	public partial interface IUserReviewModel : IBaseModel
	{
		int ReviewedUserID { get; set; }
		IUserModel ReviewedUser { get; set; }
		int ReviewID { get; set; }
		IReviewModel Review { get; set; }
	}
	public partial interface IUserSearchResultModel : IBaseModel
	{
		/// <summary>
		/// RecordUpdatedDate is a required DateTime beside the UpdatedDate of IBaseModel.
		/// </summary>
		int ContactsUserID { get; set; }
		string LastName { get; set; }
		string FirstName { get; set; }
		string FullName { get; set; }
		string Company { get; set; }
		string Email { get; set; }
		string Phone { get; set; }
		string Website { get; set; }
		string State { get; set; }
		string Country { get; set; }
		DateTime RecordUpdatedDate { get; set; }
	}
	public partial interface IUserTypeModel : ITypableBaseModel
	{
		/// <summary>
		/// Independent bools, so a type can set both or neither.
		/// </summary>
		bool IsAdministrator { get; set; }
		bool IsCustomer { get; set; }
	}
	public partial interface IVendorManufacturerModel : IBaseModel
	{
		/// <summary>
		/// Both sides by ID, model, key and name; the slave model of
		/// IAssociateManufacturerVendorsWorkflow and IAssociateVendorManufacturersWorkflow.
		/// </summary>
		int ManufacturerID { get; set; }
		IManufacturerModel Manufacturer { get; set; }
		string ManufacturerKey { get; set; }
		string ManufacturerName { get; set; }
		int VendorID { get; set; }
		IVendorModel Vendor { get; set; }
		string VendorKey { get; set; }
		string VendorName { get; set; }
	}
	public partial interface IVendorModel : IContactableBaseModel, IHaveANullableContactBaseModel, IHaveNotesBaseModel
	{
		/// <summary>
		/// Terms and TermNotes are strings here, while IVendorTermModel holds ITermModel rows;
		/// DefaultDiscount is nullable.
		/// </summary>
		string AccountNumber { get; set; }
		string Terms { get; set; }
		string TermNotes { get; set; }
		string SendMethod { get; set; }
		string EmailSubject { get; set; }
		string ShipTo { get; set; }
		string ShipViaNotes { get; set; }
		string SignBy { get; set; }
		decimal? DefaultDiscount { get; set; }
		bool AllowDropShip { get; set; }
		int? AddressID { get; set; }
		IAddressModel Address { get; set; }
		/// <summary>
		/// The slave models of IAssociateVendorProductsWorkflow and
		/// IAssociateVendorManufacturersWorkflow.
		/// </summary>
		List<IVendorProductModel> VendorProducts { get; set; }
		List<IVendorManufacturerModel> VendorManufacturers { get; set; }
	}
	public partial interface IVendorProductModel : IBaseModel
	{
		/// <summary>
		/// Stock limits and InventoryCount are nullable ints, the prices nullable decimals. It is
		/// the slave model of IAssociateVendorProductsWorkflow and
		/// IAssociateProductVendorsWorkflow.
		/// </summary>
		string Bin { get; set; }
		int? MinimumInventory { get; set; }
		int? MaximumInventory { get; set; }
		decimal? CostMultiplier { get; set; }
		decimal? ActualCost { get; set; }
		decimal? ListedPrice { get; set; }
		int? InventoryCount { get; set; }
		int ProductID { get; set; }
		IProductModel Product { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
		int VendorID { get; set; }
		IVendorModel Vendor { get; set; }
		string VendorKey { get; set; }
		string VendorName { get; set; }
	}
	public partial interface IVendorSearchResultModel : INameableBaseModel
	{
		/// <summary>
		/// ContactMethod is a string, not an IContactMethodModel.
		/// </summary>
		string ContactFullName { get; set; }
		string ContactEmail { get; set; }
		string ContactFax { get; set; }
		string ContactPhone { get; set; }
		string ContactMethod { get; set; }
		bool AllowDropShip { get; set; }
	}
	public partial interface IVendorTermModel : INameableBaseModel
	{
		/// <summary>
		/// The same type as List&lt;ITermModel&gt;, written with its full name.
		/// </summary>
		System.Collections.Generic.List<ITermModel> Terms { get; set; }
	}
	public partial interface IWalletModel : INameableBaseModel
	{
		/// <summary>
		/// AccountID and AccountAddressID are required; the expiry members are nullable.
		/// </summary>
		string CreditCardNumber { get; set; }
		int? ExpirationMonth { get; set; }
		int? ExpirationYear { get; set; }
		string Token { get; set; }
		string CardType { get; set; }
		int AccountID { get; set; }
		IAccountModel Account { get; set; }
		int AccountAddressID { get; set; }
		IAccountAddressModel AccountAddress { get; set; }
		/// <summary>
		/// The only method in these model interfaces; its rule is left to the implementing class.
		/// </summary>
		bool Validate();
	}
	public partial interface IZipCodeModel : IBaseModel
	{
		/// <summary>
		/// ZipCode1 is an int; the FIPS, MSA and UTC members are nullable longs and the coordinates
		/// nullable decimals.
		/// </summary>
		int ZipCode1 { get; set; }
		string ZipType { get; set; }
		string CityName { get; set; }
		string CityType { get; set; }
		string CountyName { get; set; }
		long? CountyFIPS { get; set; }
		string StateName { get; set; }
		string StateAbbreviation { get; set; }
		long? StateFIPS { get; set; }
		long? MSACode { get; set; }
		string AreaCode { get; set; }
		string TimeZone { get; set; }
		long? UTC { get; set; }
		string DST { get; set; }
		decimal? Latitude { get; set; }
		decimal? Longitude { get; set; }
	}
}
