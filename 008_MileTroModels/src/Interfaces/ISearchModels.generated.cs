/*
 * The search-model interfaces of MileTro.Models, one per search class, each listing its
 * criteria.
 * Generated from the classes; keep in step with them.
 */
namespace MileTro.Interfaces.Models
{
	using System;
	using System.Collections.Generic;
	using MileTro.Core;
	using MileTro.Core.Enums;

	public partial interface IAccountAddressSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IAccountPricePointSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// An account and a price point can each be given by a nullable ID, a key or a name.
		/// </summary>
		int? AccountID { get; set; }
		string AccountKey { get; set; }
		string AccountName { get; set; }
		int? PricePointID { get; set; }
		string PricePointKey { get; set; }
		string PricePointName { get; set; }
	}
	public partial interface IAccountReviewSearchModel : IBaseSearchModel
	{
	}
	public partial interface IAccountSearchModel : IContactableBaseSearchModel
	{
		/// <summary>
		/// This block has twelve members for the type: a value, a single excluded value and an
		/// array of excluded values, each by ID, key, name and display name. The status block below
		/// repeats the same shape. The same blocks are declared again in many other interfaces in
		/// this file rather than taken from a shared base.
		/// </summary>
		int? TypeID { get; set; }
		/// <summary>
		/// Int32? and String are the same types as int? and string, so this spelling does not
		/// differ in meaning from the interfaces that use the keywords.
		/// </summary>
		Int32? ExcludedTypeID { get; set; }
		/// <summary>
		/// The array's elements are themselves nullable ints, so individual entries can be null.
		/// </summary>
		Int32?[] ExcludedTypeIDs { get; set; }
		String TypeKey { get; set; }
		String ExcludedTypeKey { get; set; }
		String[] ExcludedTypeKeys { get; set; }
		String TypeName { get; set; }
		String ExcludedTypeName { get; set; }
		String[] ExcludedTypeNames { get; set; }
		String TypeDisplayName { get; set; }
		String ExcludedTypeDisplayName { get; set; }
		String[] ExcludedTypeDisplayNames { get; set; }
		Int32? StatusID { get; set; }
		Int32? ExcludedStatusID { get; set; }
		Int32?[] ExcludedStatusIDs { get; set; }
		String StatusKey { get; set; }
		String ExcludedStatusKey { get; set; }
		String[] ExcludedStatusKeys { get; set; }
		String StatusName { get; set; }
		String ExcludedStatusName { get; set; }
		String[] ExcludedStatusNames { get; set; }
		String StatusDisplayName { get; set; }
		String ExcludedStatusDisplayName { get; set; }
		String[] ExcludedStatusDisplayNames { get; set; }
		/// <summary>
		/// These six contact members match those of IHaveAContactBaseSearchModel in name and type.
		/// This interface does not inherit it, though, so it cannot be used where that interface is
		/// required.
		/// </summary>
		Int32? ContactID { get; set; }
		String ContactFirstName { get; set; }
		String ContactLastName { get; set; }
		String ContactPhone { get; set; }
		String ContactFax { get; set; }
		String ContactEmail { get; set; }
		/// <summary>
		/// AttributesToInclude holds plain names, Attributes holds attribute models, and
		/// AttributeName with AttributeValue gives a single pair.
		/// </summary>
		List<string> AttributesToInclude { get; set; }
		List<IAttributeModel> Attributes { get; set; }
		string AttributeName { get; set; }
		string AttributeValue { get; set; }
		string NameOrCustomKey { get; set; }
	}
	public partial interface IAccountTermSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// This is the only member the interface adds to Name, Description and the base criteria.
		/// </summary>
		String AccountKey { get; set; }
	}
	public partial interface IAccountUserSearchModel : IBaseSearchModel
	{
	}
	public partial interface IAccountsPayableSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// ShippingCarrierID and PurchaseOrderStatusID are non-nullable ints, so unlike most IDs in
		/// this file they always hold some value and cannot be null.
		/// </summary>
		int ShippingCarrierID { get; set; }
		string ShippingCarrierName { get; set; }
		string PurchaseOrderStatus { get; set; }
		int PurchaseOrderStatusID { get; set; }
	}
	public partial interface IAccountsReceivableSearchModel : IBaseSearchModel
	{
		string BillingFirstName { get; set; }
		string BillingLastName { get; set; }
		string AccountName { get; set; }
		/// <summary>
		/// SalesOrderNumber is a non-nullable int, while the three name criteria are strings.
		/// </summary>
		int SalesOrderNumber { get; set; }
	}
	public partial interface IAddressSearchModel : IContactableBaseSearchModel
	{
		/// <summary>
		/// Country, region and district each get the same four criteria: a nullable ID, a custom
		/// key, a name and a description.
		/// </summary>
		int? CountryID { get; set; }
		string CountryCustomKey { get; set; }
		string CountryName { get; set; }
		string CountryDescription { get; set; }
		int? RegionID { get; set; }
		string RegionCustomKey { get; set; }
		string RegionName { get; set; }
		string RegionDescription { get; set; }
		int? DistrictID { get; set; }
		string DistrictCustomKey { get; set; }
		string DistrictName { get; set; }
		string DistrictDescription { get; set; }
	}
	public partial interface IAttributeSearchModel : ITypableBaseSearchModel
	{
		/// <summary>
		/// This interface inherits DisplayName, Name and Description through
		/// ITypableBaseSearchModel and adds the type block on top of them.
		/// </summary>
		int? TypeID { get; set; }
		Int32? ExcludedTypeID { get; set; }
		Int32?[] ExcludedTypeIDs { get; set; }
		String TypeKey { get; set; }
		String ExcludedTypeKey { get; set; }
		String[] ExcludedTypeKeys { get; set; }
		String TypeName { get; set; }
		String ExcludedTypeName { get; set; }
		String[] ExcludedTypeNames { get; set; }
		String TypeDisplayName { get; set; }
		String ExcludedTypeDisplayName { get; set; }
		String[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// As a bool? this has three states: true, false and null.
		/// </summary>
		bool? IncludeGeneralWithTypeName { get; set; }
		int? CategoryParentID { get; set; }
		int? CategoryID { get; set; }
	}
	public partial interface IBaseSearchModel
	{
		/// <summary>
		/// Every other interface in this file reaches this one, either directly or through a base,
		/// so ID, CustomKey, ModifiedSince and Paging are present on all of them.
		/// </summary>
		int? ID { get; set; }
		string CustomKey { get; set; }
		/// <summary>
		/// ModifiedSince is a nullable DateTime, so it can be left null.
		/// </summary>
		DateTime? ModifiedSince { get; set; }
		IPaging Paging { get; set; }
	}
	public partial interface ICarrierInvoiceSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICarrierOriginSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICartItemSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// A cart item can be looked up by a nullable cart ID, a nullable session Guid, or a cart
		/// type name.
		/// </summary>
		int? ShoppingCartID { get; set; }
		Guid? CartSessionID { get; set; }
		string CartTypeName { get; set; }
	}
	public partial interface ICartSearchModel : ISalesCollectionBaseSearchModel
	{
	}
	public partial interface ICategoryReviewSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICategorySearchModel : INameableBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// IncludeInMenu and DisregardParents are bool?, each with true, false and null states.
		/// </summary>
		bool? IncludeInMenu { get; set; }
		bool? DisregardParents { get; set; }
		int? ProductID { get; set; }
		int? ParentID { get; set; }
		int? AttributeID { get; set; }
		string AttributeName { get; set; }
		string AttributeValue { get; set; }
		/// <summary>
		/// The child criteria are a nullable child ID, a nullable child attribute ID and a child
		/// attribute value, alongside the plain attribute criteria above.
		/// </summary>
		int? ChildID { get; set; }
		int? ChildAttributeID { get; set; }
		string ChildAttributeValue { get; set; }
		/// <summary>
		/// The category's own SEO URL and its parent's are separate strings.
		/// </summary>
		string ParentSEOURL { get; set; }
		string SEOURL { get; set; }
	}
	public partial interface ICategoryTreeSearchModel : INameableBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		bool? DisregardParents { get; set; }
		int? ParentID { get; set; }
		/// <summary>
		/// ProductID and IncludeChildrenInResults are non-nullable, unlike ParentID, so they always
		/// carry a value.
		/// </summary>
		int ProductID { get; set; }
		bool IncludeChildrenInResults { get; set; }
	}
	public partial interface ICategoryTypeSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface ICheckoutSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICompanyCategorySearchModel : IBaseSearchModel
	{
	}
	public partial interface ICompanyProductSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICompanySearchModel : IBaseSearchModel
	{
	}
	public partial interface ICompanySkillRatingSearchModel : IBaseSearchModel
	{
	}
	public partial interface ICompanySkillSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IContactMethodSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IContactSearchModel : IContactableBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// AttributesToInclude is a list of names, while Attributes holds full attribute models.
		/// </summary>
		List<String> AttributesToInclude { get; set; }
		List<IAttributeModel> Attributes { get; set; }
	}
	public partial interface IContactableBaseSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// Phone, Fax and Email are added to Name and Description. Seven search interfaces in this
		/// file derive from this one: account, address, contact, inventory location, manufacturer,
		/// ship carrier and vendor.
		/// </summary>
		string Phone { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
	}
	public partial interface ICountrySearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// Country, district and region each declare their own Code string rather than sharing one
		/// through a base.
		/// </summary>
		string Code { get; set; }
	}
	public partial interface ICustomerOrderSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// ContactsUserID is a non-nullable int and OutstandingOnly a plain bool, so neither can be
		/// null.
		/// </summary>
		int ContactsUserID { get; set; }
		bool OutstandingOnly { get; set; }
	}
	public partial interface ICustomerPrioritySearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IDeviceReadingSearchModel : IBaseSearchModel
	{
	}
	public partial interface IDeviceReadingTypeSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IDeviceSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// StartDate, EndDate and UserID are non-nullable, so they always hold a value. QueryType
		/// and Action are free strings.
		/// </summary>
		DateTime StartDate { get; set; }
		DateTime EndDate { get; set; }
		int UserID { get; set; }
		bool IncludeManual { get; set; }
		string QueryType { get; set; }
		bool IncludeLHFlag { get; set; }
		string Action { get; set; }
	}
	public partial interface IDiscountSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IDistrictSearchModel : INameableBaseSearchModel
	{
		string Code { get; set; }
		/// <summary>
		/// The district holds a RegionID, and the region search holds a CountryID, which links
		/// district, region and country through their IDs.
		/// </summary>
		int? RegionID { get; set; }
	}
	public partial interface IEmailQueueSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// This interface derives straight from IBaseSearchModel, so it has no Name or Description.
		/// It carries the twelve-member type block and the twelve-member status block.
		/// </summary>
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		int? StatusID { get; set; }
		int? ExcludedStatusID { get; set; }
		int?[] ExcludedStatusIDs { get; set; }
		string StatusKey { get; set; }
		string ExcludedStatusKey { get; set; }
		string[] ExcludedStatusKeys { get; set; }
		string StatusName { get; set; }
		string ExcludedStatusName { get; set; }
		string[] ExcludedStatusNames { get; set; }
		string StatusDisplayName { get; set; }
		string ExcludedStatusDisplayName { get; set; }
		string[] ExcludedStatusDisplayNames { get; set; }
		/// <summary>
		/// AddressesTo and AddressFrom are plain strings. IsHtml and HasError are bool? with three
		/// states, and TemplateID is nullable.
		/// </summary>
		string AddressesTo { get; set; }
		string AddressFrom { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		bool? IsHtml { get; set; }
		bool? HasError { get; set; }
		int? TemplateID { get; set; }
	}
	public partial interface IEmailTemplateSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// Subject and Body are added to the inherited Name and Description.
		/// </summary>
		string Subject { get; set; }
		string Body { get; set; }
	}
	public partial interface IEventLogSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IFavoriteSearchModel : IBaseSearchModel
	{
	}
	public partial interface IFileSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IFreeOnBoardSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IGetImportValidatorResultsSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// The two category IDs are nullable, while the model, product name and product key are
		/// strings.
		/// </summary>
		int? ManufacturerCategoryID { get; set; }
		int? HeaterCategoryID { get; set; }
		string ModelName { get; set; }
		string ProductName { get; set; }
		string ProductKey { get; set; }
	}
	public partial interface IGroupSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// GroupName is declared here alongside the Name inherited from INameableBaseSearchModel.
		/// </summary>
		String GroupName { get; set; }
		String EHRNumber { get; set; }
	}
	public partial interface IHaveAContactBaseSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// A contact can be matched by a nullable ID or by its name, phone, fax or email strings.
		/// </summary>
		int? ContactID { get; set; }
		string ContactFirstName { get; set; }
		string ContactLastName { get; set; }
		string ContactPhone { get; set; }
		string ContactFax { get; set; }
		string ContactEmail { get; set; }
	}
	public partial interface IInterRegionSearchModel : IBaseSearchModel
	{
	}
	public partial interface IInventoryLocationSearchModel : IContactableBaseSearchModel
	{
		/// <summary>
		/// Location criteria here are name and code strings, not the nullable IDs that
		/// IAddressSearchModel uses.
		/// </summary>
		string CountryName { get; set; }
		string StateName { get; set; }
		string PostalCode { get; set; }
	}
	public partial interface IInventoryLocationSectionSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// A section is matched through its parent location, by a nullable ID or by name.
		/// </summary>
		int? InventoryLocationID { get; set; }
		string InventoryLocationName { get; set; }
	}
	public partial interface IInventorySearchModel : IBaseSearchModel
	{
		int? ProductID { get; set; }
	}
	public partial interface ILibrarySearchModel : INameableBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// SeoName, Caption, Author and Location are added after the type block.
		/// </summary>
		string SeoName { get; set; }
		string Caption { get; set; }
		string Author { get; set; }
		string Location { get; set; }
	}
	public partial interface IManufacturerProductSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// The product can be given by a nullable ID, key or name, and the manufacturer only by a
		/// nullable ID.
		/// </summary>
		int? ProductID { get; set; }
		int? ManufacturerID { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
	}
	public partial interface IManufacturerSearchModel : IContactableBaseSearchModel
	{
		int? AddressID { get; set; }
	}
	public partial interface INameableBaseSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// Name and Description are added to the base criteria. The typable, contactable and
		/// statusable bases in this file all build on this interface.
		/// </summary>
		string Name { get; set; }
		string Description { get; set; }
	}
	public partial interface INoteSearchModel : IBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// Seven nullable owner IDs follow the type block, and any of them can be set at the same
		/// time.
		/// </summary>
		int? PurchaseOrderID { get; set; }
		int? SalesOrderID { get; set; }
		int? AccountID { get; set; }
		int? UserID { get; set; }
		int? InvoiceID { get; set; }
		int? QuoteID { get; set; }
		int? CartID { get; set; }
	}
	public partial interface INoteTypeSearchModel : ITypableBaseSearchModel
	{
		/// <summary>
		/// IsCustomer and IsPublic are bool?, each with true, false and null states.
		/// </summary>
		bool? IsCustomer { get; set; }
		bool? IsPublic { get; set; }
	}
	public partial interface INotificationActionSearchModel : IBaseSearchModel
	{
	}
	public partial interface INotificationMessageSearchModel : IBaseSearchModel
	{
	}
	public partial interface INotificationSearchModel : IBaseSearchModel
	{
	}
	public partial interface IOpportunitySearchModel : IBaseSearchModel
	{
	}
	public partial interface IPackageSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// CartID is nullable, and IsCustom is a three-state bool?.
		/// </summary>
		int? CartID { get; set; }
		bool? IsCustom { get; set; }
	}
	public partial interface IPatientCaseSearchModel : ISalesCollectionBaseSearchModel
	{
		/// <summary>
		/// These members are the same as those of ISalesOrderSearchModel except that TrackingNumber
		/// is absent. Both interfaces derive from ISalesCollectionBaseSearchModel.
		/// </summary>
		string ProductKey { get; set; }
		string Phone { get; set; }
		string FirstName { get; set; }
		string LastName { get; set; }
		string Email { get; set; }
		string PostalCode { get; set; }
		string UserExternalID { get; set; }
		int? AccountID { get; set; }
		string ItemStatusName { get; set; }
		/// <summary>
		/// StatusExclusion and ItemStatusExclusions are single strings, not arrays like the
		/// ExcludedStatusNames arrays elsewhere.
		/// </summary>
		string StatusExclusion { get; set; }
		string ItemStatusExclusions { get; set; }
	}
	public partial interface IPaymentMethodSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IPaymentSearchModel : IBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		int? StatusID { get; set; }
		int? ExcludedStatusID { get; set; }
		int?[] ExcludedStatusIDs { get; set; }
		string StatusKey { get; set; }
		string ExcludedStatusKey { get; set; }
		string[] ExcludedStatusKeys { get; set; }
		string StatusName { get; set; }
		string ExcludedStatusName { get; set; }
		string[] ExcludedStatusNames { get; set; }
		string StatusDisplayName { get; set; }
		string ExcludedStatusDisplayName { get; set; }
		string[] ExcludedStatusDisplayNames { get; set; }
		/// <summary>
		/// The reference, customer, payment, card mask and transaction criteria are plain strings.
		/// </summary>
		string ReferenceNo { get; set; }
		string ExternalCustomerID { get; set; }
		string ExternalPaymentID { get; set; }
		string CardMask { get; set; }
		string TransactionNumber { get; set; }
		/// <summary>
		/// The card type, billing contact and payment method are matched by nullable IDs.
		/// </summary>
		int? CardTypeID { get; set; }
		int? BillingContactID { get; set; }
		int? PaymentMethodID { get; set; }
	}
	public partial interface IPricePointSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IPriceRoundingSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// All four criteria are strings, and none is an ID.
		/// </summary>
		string ProductKey { get; set; }
		string PricePointKey { get; set; }
		string UnitOfMeasure { get; set; }
		string CurrencyKey { get; set; }
	}
	public partial interface IProductAssociationSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// The twelve-member type block is all that this interface adds to the base criteria.
		/// </summary>
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
	}
	public partial interface IProductCategorySearchModel : IBaseSearchModel
	{
		int? ProductID { get; set; }
		int? CategoryID { get; set; }
		/// <summary>
		/// The Json-prefixed name and value pair sits beside the plain AttributeName and
		/// AttributeValue pair.
		/// </summary>
		string JsonAttributeName { get; set; }
		string JsonAttributeValue { get; set; }
		string AttributeName { get; set; }
		string AttributeValue { get; set; }
	}
	public partial interface IProductCompatibilitySearchModel : IBaseSearchModel
	{
		/// <summary>
		/// ProductID is a non-nullable int here, so it always holds a value.
		/// </summary>
		int ProductID { get; set; }
	}
	public partial interface IProductInventoryLocationSectionSearchModel : IBaseSearchModel
	{
		int? InventoryLocationSectionID { get; set; }
		string InventoryLocationSectionKey { get; set; }
		string InventoryLocationSectionName { get; set; }
		int? ProductID { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
		/// <summary>
		/// HasBrokenQuantity is a three-state bool?.
		/// </summary>
		bool? HasBrokenQuantity { get; set; }
	}
	public partial interface IProductPricePointSearchModel : IBaseSearchModel
	{
		int? ProductID { get; set; }
		string ProductKey { get; set; }
		int? PricePointID { get; set; }
		string PricePointKey { get; set; }
		/// <summary>
		/// MinQuantity and MaxQuantity are each nullable, so either bound can be left null.
		/// </summary>
		int? MinQuantity { get; set; }
		int? MaxQuantity { get; set; }
		string UnitOfMeasure { get; set; }
	}
	public partial interface IProductReviewSearchModel : IBaseSearchModel
	{
	}
	public partial interface IProductSearchModel : INameableBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// TypeNames is an array that sits beside the single TypeName and the type exclusion
		/// arrays.
		/// </summary>
		string[] TypeNames { get; set; }
		decimal? ProductPrice { get; set; }
		string CategorySEOURL { get; set; }
		string CategoryName { get; set; }
		int? CategoryID { get; set; }
		/// <summary>
		/// ParentCategories and ComparisonIDs are arrays of non-nullable ints.
		/// </summary>
		int[] ParentCategories { get; set; }
		int? CategoryAttributeID { get; set; }
		string CategoryAttributeValue { get; set; }
		bool? IsVisible { get; set; }
		/// <summary>
		/// StartIndex and PageSize sit beside the Paging object inherited from IBaseSearchModel.
		/// </summary>
		int? StartIndex { get; set; }
		int? PageSize { get; set; }
		string SearchTerm { get; set; }
		/// <summary>
		/// Price and ProductPrice are both decimal? and are declared separately.
		/// </summary>
		decimal? Price { get; set; }
		decimal? Weight { get; set; }
		/// <summary>
		/// SEOURL and CategorySEOURL are separate strings, both distinct from CategoryName.
		/// </summary>
		string SEOURL { get; set; }
		string CategoryTypeName { get; set; }
		string CategoryAttributeName { get; set; }
		int[] ComparisonIDs { get; set; }
		int? VendorID { get; set; }
		string AccountPricePointKey { get; set; }
		bool? IncludeRegions { get; set; }
	}
	public partial interface IPurchaseOrderSearchModel : ISalesCollectionBaseSearchModel
	{
		/// <summary>
		/// The vendor is matched by a nullable ID or by name.
		/// </summary>
		int? VendorID { get; set; }
		string VendorName { get; set; }
	}
	public partial interface IRecallNoticeProductSearchModel : IBaseSearchModel
	{
	}
	public partial interface IRecallNoticeSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IRegionSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// Region holds a Code string and a nullable CountryID.
		/// </summary>
		string Code { get; set; }
		int? CountryID { get; set; }
	}
	public partial interface IReportSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IReportTypeSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IReviewSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface ISalesCollectionBaseSearchModel : IBaseSearchModel, IHaveANullableTypeBaseSearchModel, IHaveANullableStatusBaseSearchModel
	{
		/// <summary>
		/// This interface combines the base, nullable-type and nullable-status interfaces and adds
		/// a date window. Each end is a DateTime? and can be left null. Cart, patient case,
		/// purchase order, sales invoice, sales order and sales quote searches derive from it.
		/// </summary>
		DateTime? MinDate { get; set; }
		DateTime? MaxDate { get; set; }
	}
	public partial interface ISalesInvoiceItemSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// This interface derives from INameableBaseSearchModel, not ISalesItemBaseSearchModel, so
		/// it lacks the master and shipment criteria and declares UserExternalID itself.
		/// </summary>
		int? SalesInvoiceID { get; set; }
		string SalesInvoiceKey { get; set; }
		string UserExternalID { get; set; }
	}
	public partial interface ISalesInvoiceSearchModel : ISalesCollectionBaseSearchModel
	{
		string UserExternalID { get; set; }
		int? AccountID { get; set; }
	}
	public partial interface ISalesItemBaseSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// The master and the shipment can each be given by a nullable ID or by a key.
		/// ISalesOrderItemSearchModel builds on this interface.
		/// </summary>
		int? MasterID { get; set; }
		string MasterKey { get; set; }
		int? ShipmentID { get; set; }
		string ShipmentKey { get; set; }
		string UserExternalID { get; set; }
	}
	public partial interface ISalesItemVariationSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesOrderItemSearchModel : ISalesItemBaseSearchModel
	{
		/// <summary>
		/// The sales order ID and key are added to the inherited master and shipment criteria.
		/// </summary>
		int? SalesOrderID { get; set; }
		string SalesOrderKey { get; set; }
	}
	public partial interface ISalesOrderItemShipmentSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesOrderPaymentSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesOrderPurchaseOrderSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesOrderSalesInvoiceSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesOrderSearchModel : ISalesCollectionBaseSearchModel
	{
		/// <summary>
		/// TrackingNumber is the one member this list has that IPatientCaseSearchModel lacks.
		/// </summary>
		string ProductKey { get; set; }
		string TrackingNumber { get; set; }
		string Phone { get; set; }
		string FirstName { get; set; }
		string LastName { get; set; }
		string Email { get; set; }
		string PostalCode { get; set; }
		string UserExternalID { get; set; }
		int? AccountID { get; set; }
		string ItemStatusName { get; set; }
		string StatusExclusion { get; set; }
		string ItemStatusExclusions { get; set; }
	}
	public partial interface ISalesQuoteSalesOrderSearchModel : IBaseSearchModel
	{
	}
	public partial interface ISalesQuoteSearchModel : ISalesCollectionBaseSearchModel
	{
		/// <summary>
		/// These are the same two members that ISalesInvoiceSearchModel adds.
		/// </summary>
		string UserExternalID { get; set; }
		int? AccountID { get; set; }
	}
	public partial interface ISettingSearchModel : IBaseSearchModel
	{
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		/// <summary>
		/// Value is the only member added after the twelve-member type block.
		/// </summary>
		string Value { get; set; }
	}
	public partial interface IShipCarrierMethodSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// The carrier is matched by a nullable ID or by name.
		/// </summary>
		int? ShipCarrierID { get; set; }
		string ShipCarrierName { get; set; }
	}
	public partial interface IShipCarrierSearchModel : IContactableBaseSearchModel
	{
	}
	public partial interface IShipOptionSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// ShipCarrierMethodID is a non-nullable int, while the key and name are strings.
		/// </summary>
		int ShipCarrierMethodID { get; set; }
		string ShipCarrierMethodKey { get; set; }
		string ShipCarrierMethodName { get; set; }
	}
	public partial interface IShipViaSearchModel : IBaseSearchModel
	{
		string AccountNumber { get; set; }
	}
	public partial interface IShipmentEventSearchModel : IBaseSearchModel
	{
	}
	public partial interface IShipmentSearchModel : IBaseSearchModel, IHaveANullableTypeBaseSearchModel, IHaveANullableStatusBaseSearchModel
	{
		/// <summary>
		/// This interface takes the same three interfaces as ISalesCollectionBaseSearchModel but
		/// does not derive from it, so it has no MinDate or MaxDate.
		/// </summary>
		string TrackingNumber { get; set; }
	}
	public partial interface IStatusSearchModel : IStatusableBaseSearchModel
	{
	}
	public partial interface IStatusableBaseSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// This DisplayName has the same name and type as the one in ITypableBaseSearchModel, but
		/// the two interfaces are unrelated.
		/// </summary>
		string DisplayName { get; set; }
	}
	public partial interface ISubscriptionHistorySearchModel : IBaseSearchModel
	{
		/// <summary>
		/// MinDate and MaxDate are declared here directly, because this interface derives only from
		/// IBaseSearchModel.
		/// </summary>
		DateTime? MinDate { get; set; }
		DateTime? MaxDate { get; set; }
		int? PaymentID { get; set; }
		int? SubscriptionID { get; set; }
		string Memo { get; set; }
		/// <summary>
		/// SucceededState is a three-state bool?.
		/// </summary>
		bool? SucceededState { get; set; }
	}
	public partial interface ISubscriptionSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// The account and the user can each be given by a nullable ID or by a key.
		/// </summary>
		int? AccountID { get; set; }
		string AccountKey { get; set; }
		int? UserID { get; set; }
		string UserKey { get; set; }
	}
	public partial interface ITaxCountrySearchModel : INameableBaseSearchModel
	{
		int? CountryID { get; set; }
		/// <summary>
		/// Rate is a non-nullable decimal, so it always carries a value.
		/// </summary>
		decimal Rate { get; set; }
	}
	public partial interface ITaxDistrictSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface ITaxRegionSearchModel : INameableBaseSearchModel
	{
		int? RegionID { get; set; }
	}
	public partial interface ITermSearchModel : IBaseSearchModel
	{
	}
	public partial interface ITermsArchiveSearchModel : IBaseSearchModel
	{
	}
	public partial interface ITypableBaseSearchModel : INameableBaseSearchModel
	{
		/// <summary>
		/// DisplayName is added on top of Name and Description. Several type-oriented search
		/// interfaces in this file derive from this one.
		/// </summary>
		string DisplayName { get; set; }
	}
	public partial interface ITypeSearchModel : ITypableBaseSearchModel
	{
	}
	public partial interface IUPSEndOfDaySearchModel : IBaseSearchModel
	{
	}
	public partial interface IUserActivitySearchModel : IBaseSearchModel
	{
	}
	public partial interface IUserConsentSearchModel : IBaseSearchModel
	{
	}
	public partial interface IUserGroupSearchModel : IBaseSearchModel
	{
	}
	public partial interface IUserPermissionSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// ContactsUserID is a non-nullable int, as in ICustomerOrderSearchModel.
		/// </summary>
		int ContactsUserID { get; set; }
	}
	public partial interface IUserReviewSearchModel : IBaseSearchModel
	{
	}
	public partial interface IUserSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// This interface derives only from IBaseSearchModel. Besides the type and status blocks,
		/// it declares its own Name and Email below.
		/// </summary>
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
		int? StatusID { get; set; }
		int? ExcludedStatusID { get; set; }
		int?[] ExcludedStatusIDs { get; set; }
		string StatusKey { get; set; }
		string ExcludedStatusKey { get; set; }
		string[] ExcludedStatusKeys { get; set; }
		string StatusName { get; set; }
		string ExcludedStatusName { get; set; }
		string[] ExcludedStatusNames { get; set; }
		string StatusDisplayName { get; set; }
		string ExcludedStatusDisplayName { get; set; }
		string[] ExcludedStatusDisplayNames { get; set; }
		string Name { get; set; }
		string Email { get; set; }
		string Username { get; set; }
		int? AccountID { get; set; }
		/// <summary>
		/// AdministratorsOnly and CustomersOnly are separate bool? values, and the interface does
		/// not stop both from being true.
		/// </summary>
		bool? AdministratorsOnly { get; set; }
		bool? CustomersOnly { get; set; }
	}
	public partial interface IUserTypeSearchModel : ITypableBaseSearchModel
	{
		/// <summary>
		/// IsAdministrator and IsCustomer are each three-state bool?.
		/// </summary>
		bool? IsAdministrator { get; set; }
		bool? IsCustomer { get; set; }
	}
	public partial interface IVendorManufacturerSearchModel : IBaseSearchModel
	{
	}
	public partial interface IVendorProductSearchModel : IBaseSearchModel
	{
		int? ProductID { get; set; }
		int? VendorID { get; set; }
		/// <summary>
		/// The minimum and maximum inventory counts are each nullable, so either bound can be left
		/// null.
		/// </summary>
		int? MinInventoryCount { get; set; }
		int? MaxInventoryCount { get; set; }
		string ProductKey { get; set; }
		string ProductName { get; set; }
	}
	public partial interface IVendorSearchModel : IContactableBaseSearchModel
	{
		string AccountNumber { get; set; }
		/// <summary>
		/// AccountNumberStrict is a three-state bool? that sits beside the AccountNumber string.
		/// </summary>
		bool? AccountNumberStrict { get; set; }
		string Notes { get; set; }
		int? CompanyID { get; set; }
		/// <summary>
		/// The contact, address, term, contact method and ship-via links are all nullable IDs.
		/// </summary>
		int? ContactID { get; set; }
		int? AddressID { get; set; }
		int? TermID { get; set; }
		int? ContactMethodID { get; set; }
		int? VendorsShipViaID { get; set; }
	}
	public partial interface IVendorTermSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IWalletSearchModel : INameableBaseSearchModel
	{
	}
	public partial interface IZipCodeSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// ZipCode is a nullable int, unlike the PostalCode strings in other interfaces here.
		/// </summary>
		int? ZipCode { get; set; }
	}
}
