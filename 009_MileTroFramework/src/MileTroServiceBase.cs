/*
 * Serves as the shared base for ServiceStack services, turning typed search requests into paged
 * result objects and keeping per-session user, upload, contact and cart state. Each public
 * GetPagedResults overload sends its request to one generic helper, together with the matching
 * workflow from the lazily resolved IWorkflowsController. The helper calls the workflow's Search
 * and copies the items and counts into a new paged result. The user, account and price-point
 * properties are chained: CurrentUserName feeds CurrentUser, which feeds CurrentAccount, which
 * feeds CurrentAccountPricePointKey. Session values are created on first read and then reused, and
 * PickupCartCookie reconciles the cart Guid in the session with the ShoppingCart cookie.
 */
#region

using MileTro.Interfaces.Framework;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using ServiceStack;
using ServiceStack.Logging;
using ServiceStack.Messaging;
using ServiceStack.Web;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

#endregion

namespace MileTro.Framework
{
	/// <summary>
	/// Derived services inherit SessionBag, Request and Response from ServiceStack.Service. The two
	/// private fields below are cached per instance, while every value stored through SessionBag is
	/// per session, so those values persist across requests in the same session.
	/// </summary>
	public abstract class MileTroServiceBase : ServiceStack.Service
	{
		/// <summary>
		/// Backing field for Log; it stays null until Log is first read.
		/// </summary>
		private ILog log;
		/// <summary>
		/// Backing field for Workflows; it is filled on first read and reused for the rest of this
		/// instance's life.
		/// </summary>
		IWorkflowsController workflowController;
		/// <summary>
		/// SessionBag key shared by the getter and setter of RecentUploadedFiles. Renaming it would
		/// leave lists already stored in live sessions under the old key unread.
		/// </summary>
		private const string RecentUploads = "RecentUploadedFiles";
		/// <summary>
		/// SessionBag key holding the Guid that CurrentContactId creates once per session.
		/// </summary>
		private const string ContactSessionId = "ContactGUID";
		/// <summary>
		/// Protected, unlike the other keys, so derived services can read or remove the cart id
		/// directly. After removal, the next SessionCartGuid read creates a fresh Guid.
		/// </summary>
		protected const string CartSessionId = "ShoppingCartGuid";
		/// <summary>
		/// SessionBag key holding the cart tax as a decimal; GetCurrentCartTax and UpdateCartTax
		/// both use it.
		/// </summary>
		private const string CurrentCartTax = "CurrentCartTaxGuid";

		/// <summary>
		/// Shared body of every public overload. TWorkflow must search with TISearchModel and yield
		/// TIModel items, and each item is then cast to the concrete TModel that TPagedResults
		/// holds. The five type arguments must agree, or the call does not compile.
		/// </summary>
		private static TPagedResults GetPagedResults<TPagedResults, TISearchModel, TIModel, TModel, TWorkflow>(TWorkflow workflow, TISearchModel request, bool asListing)
			where TPagedResults : class, IPagedResults<TModel>, new()
			where TISearchModel : IBaseSearchModel
			where TIModel : IBaseModel
			where TModel : class, TIModel
			where TWorkflow : IWorkflowBaseHasGet<TIModel, TISearchModel>
		{
			// The new() constraint on TPagedResults lets the helper create the empty result object
			// here.
			var result = new TPagedResults();
			int totalPages;
			int totalCount;
			// Search returns the page items and also reports totalPages and totalCount through out
			// parameters. Cast<TModel> throws InvalidCastException if any item is not a TModel.
			// ToList runs the sequence once, so Results and CurrentCount below describe the same
			// items.
			result.Results = workflow.Search(request, asListing, out totalPages, out totalCount).Cast<TModel>().ToList();
			// Counts only the items on this page, not the overall total. For example, a page of 20
			// items out of 135 matches gives CurrentCount 20 and TotalCount 135.
			result.CurrentCount = result.Results.Count;
			// Copies the request's StartIndex unchanged, so StartIndex 3 reports CurrentPage 3. A
			// request with null Paging reports page 1.
			result.CurrentPage = request.Paging?.StartIndex ?? 1;
			// Both totals are taken from the workflow as reported and are not recalculated from
			// Results here.
			result.TotalPages = totalPages;
			result.TotalCount = totalCount;
			return result;
		}

		/// <summary>
		/// Each public overload takes a distinct search-model interface, so the compiler picks the
		/// overload from the argument's static type. A request whose static type implements two of
		/// these interfaces makes the call ambiguous. Adding an entity means adding one line that
		/// passes its five matching types and its workflow property from Workflows.
		/// </summary>
		public AccountPagedResults GetPagedResults(IAccountSearchModel request, bool asListing) { return GetPagedResults<AccountPagedResults, IAccountSearchModel, IAccountModel, AccountModel, IAccountWorkflow>(Workflows.Accounts, request, asListing); }
		public AccountAddressPagedResults GetPagedResults(IAccountAddressSearchModel request, bool asListing) { return GetPagedResults<AccountAddressPagedResults, IAccountAddressSearchModel, IAccountAddressModel, AccountAddressModel, IAccountAddressWorkflow>(Workflows.AccountAddresses, request, asListing); }
		public AccountPricePointPagedResults GetPagedResults(IAccountPricePointSearchModel request, bool asListing) { return GetPagedResults<AccountPricePointPagedResults, IAccountPricePointSearchModel, IAccountPricePointModel, AccountPricePointModel, IAccountPricePointWorkflow>(Workflows.AccountPricePoints, request, asListing); }
		public AccountTermPagedResults GetPagedResults(IAccountTermSearchModel request, bool asListing) { return GetPagedResults<AccountTermPagedResults, IAccountTermSearchModel, IAccountTermModel, AccountTermModel, IAccountTermWorkflow>(Workflows.AccountTerms, request, asListing); }
		public AccountUserPagedResults GetPagedResults(IAccountUserSearchModel request, bool asListing) { return GetPagedResults<AccountUserPagedResults, IAccountUserSearchModel, IAccountUserModel, AccountUserModel, IAccountUserWorkflow>(Workflows.AccountUsers, request, asListing); }
		public CategoryPagedResults GetPagedResults(ICategorySearchModel request, bool asListing) { return GetPagedResults<CategoryPagedResults, ICategorySearchModel, ICategoryModel, CategoryModel, ICategoryWorkflow>(Workflows.Categories, request, asListing); }
		public CategoryTypePagedResults GetPagedResults(ICategoryTypeSearchModel request, bool asListing) { return GetPagedResults<CategoryTypePagedResults, ICategoryTypeSearchModel, ICategoryTypeModel, CategoryTypeModel, ICategoryTypeWorkflow>(Workflows.CategoryTypes, request, asListing); }
		public CompanyPagedResults GetPagedResults(ICompanySearchModel request, bool asListing) { return GetPagedResults<CompanyPagedResults, ICompanySearchModel, ICompanyModel, CompanyModel, ICompanyWorkflow>(Workflows.Companies, request, asListing); }
		public CompanyCategoryPagedResults GetPagedResults(ICompanyCategorySearchModel request, bool asListing) { return GetPagedResults<CompanyCategoryPagedResults, ICompanyCategorySearchModel, ICompanyCategoryModel, CompanyCategoryModel, ICompanyCategoryWorkflow>(Workflows.CompanyCategories, request, asListing); }
		public CompanyProductPagedResults GetPagedResults(ICompanyProductSearchModel request, bool asListing) { return GetPagedResults<CompanyProductPagedResults, ICompanyProductSearchModel, ICompanyProductModel, CompanyProductModel, ICompanyProductWorkflow>(Workflows.CompanyProducts, request, asListing); }
		public CompanySkillPagedResults GetPagedResults(ICompanySkillSearchModel request, bool asListing) { return GetPagedResults<CompanySkillPagedResults, ICompanySkillSearchModel, ICompanySkillModel, CompanySkillModel, ICompanySkillWorkflow>(Workflows.CompanySkills, request, asListing); }
		public CompanySkillRatingPagedResults GetPagedResults(ICompanySkillRatingSearchModel request, bool asListing) { return GetPagedResults<CompanySkillRatingPagedResults, ICompanySkillRatingSearchModel, ICompanySkillRatingModel, CompanySkillRatingModel, ICompanySkillRatingWorkflow>(Workflows.CompanySkillRatings, request, asListing); }
		public ContactMethodPagedResults GetPagedResults(IContactMethodSearchModel request, bool asListing) { return GetPagedResults<ContactMethodPagedResults, IContactMethodSearchModel, IContactMethodModel, ContactMethodModel, IContactMethodWorkflow>(Workflows.ContactMethods, request, asListing); }
		public CustomerPriorityPagedResults GetPagedResults(ICustomerPrioritySearchModel request, bool asListing) { return GetPagedResults<CustomerPriorityPagedResults, ICustomerPrioritySearchModel, ICustomerPriorityModel, CustomerPriorityModel, ICustomerPriorityWorkflow>(Workflows.CustomerPriorities, request, asListing); }
		public FavoritePagedResults GetPagedResults(IFavoriteSearchModel request, bool asListing) { return GetPagedResults<FavoritePagedResults, IFavoriteSearchModel, IFavoriteModel, FavoriteModel, IFavoriteWorkflow>(Workflows.Favorites, request, asListing); }
		public GroupPagedResults GetPagedResults(IGroupSearchModel request, bool asListing) { return GetPagedResults<GroupPagedResults, IGroupSearchModel, IGroupModel, GroupModel, IGroupWorkflow>(Workflows.Groups, request, asListing); }
		public OpportunityPagedResults GetPagedResults(IOpportunitySearchModel request, bool asListing) { return GetPagedResults<OpportunityPagedResults, IOpportunitySearchModel, IOpportunityModel, OpportunityModel, IOpportunityWorkflow>(Workflows.Opportunities, request, asListing); }
		/// <summary>
		/// User searches go through the same Workflows.Users that CurrentUser below uses for single
		/// lookups by name.
		/// </summary>
		public UserPagedResults GetPagedResults(IUserSearchModel request, bool asListing) { return GetPagedResults<UserPagedResults, IUserSearchModel, IUserModel, UserModel, IUserWorkflow>(Workflows.Users, request, asListing); }
		public UserGroupPagedResults GetPagedResults(IUserGroupSearchModel request, bool asListing) { return GetPagedResults<UserGroupPagedResults, IUserGroupSearchModel, IUserGroupModel, UserGroupModel, IUserGroupWorkflow>(Workflows.UserGroups, request, asListing); }
		public UserTypePagedResults GetPagedResults(IUserTypeSearchModel request, bool asListing) { return GetPagedResults<UserTypePagedResults, IUserTypeSearchModel, IUserTypeModel, UserTypeModel, IUserTypeWorkflow>(Workflows.UserTypes, request, asListing); }
		public DevicePagedResults GetPagedResults(IDeviceSearchModel request, bool asListing) { return GetPagedResults<DevicePagedResults, IDeviceSearchModel, IDeviceModel, DeviceModel, IDeviceWorkflow>(Workflows.Devices, request, asListing); }
		public DeviceReadingPagedResults GetPagedResults(IDeviceReadingSearchModel request, bool asListing) { return GetPagedResults<DeviceReadingPagedResults, IDeviceReadingSearchModel, IDeviceReadingModel, DeviceReadingModel, IDeviceReadingWorkflow>(Workflows.DeviceReadings, request, asListing); }
		public DeviceReadingTypePagedResults GetPagedResults(IDeviceReadingTypeSearchModel request, bool asListing) { return GetPagedResults<DeviceReadingTypePagedResults, IDeviceReadingTypeSearchModel, IDeviceReadingTypeModel, DeviceReadingTypeModel, IDeviceReadingTypeWorkflow>(Workflows.DeviceReadingTypes, request, asListing); }
		public AddressPagedResults GetPagedResults(IAddressSearchModel request, bool asListing) { return GetPagedResults<AddressPagedResults, IAddressSearchModel, IAddressModel, AddressModel, IAddressWorkflow>(Workflows.Addresses, request, asListing); }
		public CountryPagedResults GetPagedResults(ICountrySearchModel request, bool asListing) { return GetPagedResults<CountryPagedResults, ICountrySearchModel, ICountryModel, CountryModel, ICountryWorkflow>(Workflows.Countries, request, asListing); }
		public DistrictPagedResults GetPagedResults(IDistrictSearchModel request, bool asListing) { return GetPagedResults<DistrictPagedResults, IDistrictSearchModel, IDistrictModel, DistrictModel, IDistrictWorkflow>(Workflows.Districts, request, asListing); }
		public InterRegionPagedResults GetPagedResults(IInterRegionSearchModel request, bool asListing) { return GetPagedResults<InterRegionPagedResults, IInterRegionSearchModel, IInterRegionModel, InterRegionModel, IInterRegionWorkflow>(Workflows.InterRegions, request, asListing); }
		public RegionPagedResults GetPagedResults(IRegionSearchModel request, bool asListing) { return GetPagedResults<RegionPagedResults, IRegionSearchModel, IRegionModel, RegionModel, IRegionWorkflow>(Workflows.Regions, request, asListing); }
		public ZipCodePagedResults GetPagedResults(IZipCodeSearchModel request, bool asListing) { return GetPagedResults<ZipCodePagedResults, IZipCodeSearchModel, IZipCodeModel, ZipCodeModel, IZipCodeWorkflow>(Workflows.ZipCodes, request, asListing); }
		public InventoryPagedResults GetPagedResults(IInventorySearchModel request, bool asListing) { return GetPagedResults<InventoryPagedResults, IInventorySearchModel, IInventoryModel, InventoryModel, IInventoryWorkflow>(Workflows.Inventories, request, asListing); }
		public InventoryLocationPagedResults GetPagedResults(IInventoryLocationSearchModel request, bool asListing) { return GetPagedResults<InventoryLocationPagedResults, IInventoryLocationSearchModel, IInventoryLocationModel, InventoryLocationModel, IInventoryLocationWorkflow>(Workflows.InventoryLocations, request, asListing); }
		public InventoryLocationSectionPagedResults GetPagedResults(IInventoryLocationSectionSearchModel request, bool asListing) { return GetPagedResults<InventoryLocationSectionPagedResults, IInventoryLocationSectionSearchModel, IInventoryLocationSectionModel, InventoryLocationSectionModel, IInventoryLocationSectionWorkflow>(Workflows.InventoryLocationSections, request, asListing); }
		public SalesInvoicePagedResults GetPagedResults(ISalesInvoiceSearchModel request, bool asListing) { return GetPagedResults<SalesInvoicePagedResults, ISalesInvoiceSearchModel, ISalesInvoiceModel, SalesInvoiceModel, ISalesInvoiceWorkflow>(Workflows.SalesInvoices, request, asListing); }
		public SalesOrderSalesInvoicePagedResults GetPagedResults(ISalesOrderSalesInvoiceSearchModel request, bool asListing) { return GetPagedResults<SalesOrderSalesInvoicePagedResults, ISalesOrderSalesInvoiceSearchModel, ISalesOrderSalesInvoiceModel, SalesOrderSalesInvoiceModel, ISalesOrderSalesInvoiceWorkflow>(Workflows.SalesOrderSalesInvoices, request, asListing); }
		public ManufacturerPagedResults GetPagedResults(IManufacturerSearchModel request, bool asListing) { return GetPagedResults<ManufacturerPagedResults, IManufacturerSearchModel, IManufacturerModel, ManufacturerModel, IManufacturerWorkflow>(Workflows.Manufacturers, request, asListing); }
		public ManufacturerProductPagedResults GetPagedResults(IManufacturerProductSearchModel request, bool asListing) { return GetPagedResults<ManufacturerProductPagedResults, IManufacturerProductSearchModel, IManufacturerProductModel, ManufacturerProductModel, IManufacturerProductWorkflow>(Workflows.ManufacturerProducts, request, asListing); }
		public LibraryPagedResults GetPagedResults(ILibrarySearchModel request, bool asListing) { return GetPagedResults<LibraryPagedResults, ILibrarySearchModel, ILibraryModel, LibraryModel, ILibraryWorkflow>(Workflows.Libraries, request, asListing); }
		public EmailQueuePagedResults GetPagedResults(IEmailQueueSearchModel request, bool asListing) { return GetPagedResults<EmailQueuePagedResults, IEmailQueueSearchModel, IEmailQueueModel, EmailQueueModel, IEmailQueueWorkflow>(Workflows.EmailQueues, request, asListing); }
		public EmailTemplatePagedResults GetPagedResults(IEmailTemplateSearchModel request, bool asListing) { return GetPagedResults<EmailTemplatePagedResults, IEmailTemplateSearchModel, IEmailTemplateModel, EmailTemplateModel, IEmailTemplateWorkflow>(Workflows.EmailTemplates, request, asListing); }
		public NotificationPagedResults GetPagedResults(INotificationSearchModel request, bool asListing) { return GetPagedResults<NotificationPagedResults, INotificationSearchModel, INotificationModel, NotificationModel, INotificationWorkflow>(Workflows.Notifications, request, asListing); }
		public NotificationActionPagedResults GetPagedResults(INotificationActionSearchModel request, bool asListing) { return GetPagedResults<NotificationActionPagedResults, INotificationActionSearchModel, INotificationActionModel, NotificationActionModel, INotificationActionWorkflow>(Workflows.NotificationActions, request, asListing); }
		public NotificationMessagePagedResults GetPagedResults(INotificationMessageSearchModel request, bool asListing) { return GetPagedResults<NotificationMessagePagedResults, INotificationMessageSearchModel, INotificationMessageModel, NotificationMessageModel, INotificationMessageWorkflow>(Workflows.NotificationMessages, request, asListing); }
		public SalesOrderPagedResults GetPagedResults(ISalesOrderSearchModel request, bool asListing) { return GetPagedResults<SalesOrderPagedResults, ISalesOrderSearchModel, ISalesOrderModel, SalesOrderModel, ISalesOrderWorkflow>(Workflows.SalesOrders, request, asListing); }
		/// <summary>
		/// Like every overload here, this one adds no filtering or permission check of its own.
		/// Whatever the workflow's Search returns for the request is passed through.
		/// </summary>
		public PatientCasePagedResults GetPagedResults(IPatientCaseSearchModel request, bool asListing) { return GetPagedResults<PatientCasePagedResults, IPatientCaseSearchModel, IPatientCaseModel, PatientCaseModel, IPatientCaseWorkflow>(Workflows.PatientCases, request, asListing); }
		public PaymentPagedResults GetPagedResults(IPaymentSearchModel request, bool asListing) { return GetPagedResults<PaymentPagedResults, IPaymentSearchModel, IPaymentModel, PaymentModel, IPaymentWorkflow>(Workflows.Payments, request, asListing); }
		public PaymentMethodPagedResults GetPagedResults(IPaymentMethodSearchModel request, bool asListing) { return GetPagedResults<PaymentMethodPagedResults, IPaymentMethodSearchModel, IPaymentMethodModel, PaymentMethodModel, IPaymentMethodWorkflow>(Workflows.PaymentMethods, request, asListing); }
		public SalesOrderPaymentPagedResults GetPagedResults(ISalesOrderPaymentSearchModel request, bool asListing) { return GetPagedResults<SalesOrderPaymentPagedResults, ISalesOrderPaymentSearchModel, ISalesOrderPaymentModel, SalesOrderPaymentModel, ISalesOrderPaymentWorkflow>(Workflows.SalesOrderPayments, request, asListing); }
		public SubscriptionPagedResults GetPagedResults(ISubscriptionSearchModel request, bool asListing) { return GetPagedResults<SubscriptionPagedResults, ISubscriptionSearchModel, ISubscriptionModel, SubscriptionModel, ISubscriptionWorkflow>(Workflows.Subscriptions, request, asListing); }
		public SubscriptionHistoryPagedResults GetPagedResults(ISubscriptionHistorySearchModel request, bool asListing) { return GetPagedResults<SubscriptionHistoryPagedResults, ISubscriptionHistorySearchModel, ISubscriptionHistoryModel, SubscriptionHistoryModel, ISubscriptionHistoryWorkflow>(Workflows.SubscriptionHistories, request, asListing); }
		public WalletPagedResults GetPagedResults(IWalletSearchModel request, bool asListing) { return GetPagedResults<WalletPagedResults, IWalletSearchModel, IWalletModel, WalletModel, IWalletWorkflow>(Workflows.Wallets, request, asListing); }
		public PricePointPagedResults GetPagedResults(IPricePointSearchModel request, bool asListing) { return GetPagedResults<PricePointPagedResults, IPricePointSearchModel, IPricePointModel, PricePointModel, IPricePointWorkflow>(Workflows.PricePoints, request, asListing); }
		public PriceRoundingPagedResults GetPagedResults(IPriceRoundingSearchModel request, bool asListing) { return GetPagedResults<PriceRoundingPagedResults, IPriceRoundingSearchModel, IPriceRoundingModel, PriceRoundingModel, IPriceRoundingWorkflow>(Workflows.PriceRoundings, request, asListing); }
		public ProductPagedResults GetPagedResults(IProductSearchModel request, bool asListing) { return GetPagedResults<ProductPagedResults, IProductSearchModel, IProductModel, ProductModel, IProductWorkflow>(Workflows.Products, request, asListing); }
		public ProductAssociationPagedResults GetPagedResults(IProductAssociationSearchModel request, bool asListing) { return GetPagedResults<ProductAssociationPagedResults, IProductAssociationSearchModel, IProductAssociationModel, ProductAssociationModel, IProductAssociationWorkflow>(Workflows.ProductAssociations, request, asListing); }
		public ProductCategoryPagedResults GetPagedResults(IProductCategorySearchModel request, bool asListing) { return GetPagedResults<ProductCategoryPagedResults, IProductCategorySearchModel, IProductCategoryModel, ProductCategoryModel, IProductCategoryWorkflow>(Workflows.ProductCategories, request, asListing); }
		public ProductInventoryLocationSectionPagedResults GetPagedResults(IProductInventoryLocationSectionSearchModel request, bool asListing) { return GetPagedResults<ProductInventoryLocationSectionPagedResults, IProductInventoryLocationSectionSearchModel, IProductInventoryLocationSectionModel, ProductInventoryLocationSectionModel, IProductInventoryLocationSectionWorkflow>(Workflows.ProductInventoryLocationSections, request, asListing); }
		public ProductPricePointPagedResults GetPagedResults(IProductPricePointSearchModel request, bool asListing) { return GetPagedResults<ProductPricePointPagedResults, IProductPricePointSearchModel, IProductPricePointModel, ProductPricePointModel, IProductPricePointWorkflow>(Workflows.ProductPricePoints, request, asListing); }
		public RecallNoticePagedResults GetPagedResults(IRecallNoticeSearchModel request, bool asListing) { return GetPagedResults<RecallNoticePagedResults, IRecallNoticeSearchModel, IRecallNoticeModel, RecallNoticeModel, IRecallNoticeWorkflow>(Workflows.RecallNotices, request, asListing); }
		public RecallNoticeProductPagedResults GetPagedResults(IRecallNoticeProductSearchModel request, bool asListing) { return GetPagedResults<RecallNoticeProductPagedResults, IRecallNoticeProductSearchModel, IRecallNoticeProductModel, RecallNoticeProductModel, IRecallNoticeProductWorkflow>(Workflows.RecallNoticeProducts, request, asListing); }
		public FreeOnBoardPagedResults GetPagedResults(IFreeOnBoardSearchModel request, bool asListing) { return GetPagedResults<FreeOnBoardPagedResults, IFreeOnBoardSearchModel, IFreeOnBoardModel, FreeOnBoardModel, IFreeOnBoardWorkflow>(Workflows.FreeOnBoards, request, asListing); }
		public PurchaseOrderPagedResults GetPagedResults(IPurchaseOrderSearchModel request, bool asListing) { return GetPagedResults<PurchaseOrderPagedResults, IPurchaseOrderSearchModel, IPurchaseOrderModel, PurchaseOrderModel, IPurchaseOrderWorkflow>(Workflows.PurchaseOrders, request, asListing); }
		public SalesOrderPurchaseOrderPagedResults GetPagedResults(ISalesOrderPurchaseOrderSearchModel request, bool asListing) { return GetPagedResults<SalesOrderPurchaseOrderPagedResults, ISalesOrderPurchaseOrderSearchModel, ISalesOrderPurchaseOrderModel, SalesOrderPurchaseOrderModel, ISalesOrderPurchaseOrderWorkflow>(Workflows.SalesOrderPurchaseOrders, request, asListing); }
		public SalesQuotePagedResults GetPagedResults(ISalesQuoteSearchModel request, bool asListing) { return GetPagedResults<SalesQuotePagedResults, ISalesQuoteSearchModel, ISalesQuoteModel, SalesQuoteModel, ISalesQuoteWorkflow>(Workflows.SalesQuotes, request, asListing); }
		public SalesQuoteSalesOrderPagedResults GetPagedResults(ISalesQuoteSalesOrderSearchModel request, bool asListing) { return GetPagedResults<SalesQuoteSalesOrderPagedResults, ISalesQuoteSalesOrderSearchModel, ISalesQuoteSalesOrderModel, SalesQuoteSalesOrderModel, ISalesQuoteSalesOrderWorkflow>(Workflows.SalesQuoteSalesOrders, request, asListing); }
		public ReportPagedResults GetPagedResults(IReportSearchModel request, bool asListing) { return GetPagedResults<ReportPagedResults, IReportSearchModel, IReportModel, ReportModel, IReportWorkflow>(Workflows.Reports, request, asListing); }
		public ReportTypePagedResults GetPagedResults(IReportTypeSearchModel request, bool asListing) { return GetPagedResults<ReportTypePagedResults, IReportTypeSearchModel, IReportTypeModel, ReportTypeModel, IReportTypeWorkflow>(Workflows.ReportTypes, request, asListing); }
		public AccountReviewPagedResults GetPagedResults(IAccountReviewSearchModel request, bool asListing) { return GetPagedResults<AccountReviewPagedResults, IAccountReviewSearchModel, IAccountReviewModel, AccountReviewModel, IAccountReviewWorkflow>(Workflows.AccountReviews, request, asListing); }
		public CategoryReviewPagedResults GetPagedResults(ICategoryReviewSearchModel request, bool asListing) { return GetPagedResults<CategoryReviewPagedResults, ICategoryReviewSearchModel, ICategoryReviewModel, CategoryReviewModel, ICategoryReviewWorkflow>(Workflows.CategoryReviews, request, asListing); }
		public ProductReviewPagedResults GetPagedResults(IProductReviewSearchModel request, bool asListing) { return GetPagedResults<ProductReviewPagedResults, IProductReviewSearchModel, IProductReviewModel, ProductReviewModel, IProductReviewWorkflow>(Workflows.ProductReviews, request, asListing); }
		public ReviewPagedResults GetPagedResults(IReviewSearchModel request, bool asListing) { return GetPagedResults<ReviewPagedResults, IReviewSearchModel, IReviewModel, ReviewModel, IReviewWorkflow>(Workflows.Reviews, request, asListing); }
		public UserReviewPagedResults GetPagedResults(IUserReviewSearchModel request, bool asListing) { return GetPagedResults<UserReviewPagedResults, IUserReviewSearchModel, IUserReviewModel, UserReviewModel, IUserReviewWorkflow>(Workflows.UserReviews, request, asListing); }
		public CarrierInvoicePagedResults GetPagedResults(ICarrierInvoiceSearchModel request, bool asListing) { return GetPagedResults<CarrierInvoicePagedResults, ICarrierInvoiceSearchModel, ICarrierInvoiceModel, CarrierInvoiceModel, ICarrierInvoiceWorkflow>(Workflows.CarrierInvoices, request, asListing); }
		public CarrierOriginPagedResults GetPagedResults(ICarrierOriginSearchModel request, bool asListing) { return GetPagedResults<CarrierOriginPagedResults, ICarrierOriginSearchModel, ICarrierOriginModel, CarrierOriginModel, ICarrierOriginWorkflow>(Workflows.CarrierOrigins, request, asListing); }
		public PackagePagedResults GetPagedResults(IPackageSearchModel request, bool asListing) { return GetPagedResults<PackagePagedResults, IPackageSearchModel, IPackageModel, PackageModel, IPackageWorkflow>(Workflows.Packages, request, asListing); }
		public SalesOrderItemShipmentPagedResults GetPagedResults(ISalesOrderItemShipmentSearchModel request, bool asListing) { return GetPagedResults<SalesOrderItemShipmentPagedResults, ISalesOrderItemShipmentSearchModel, ISalesOrderItemShipmentModel, SalesOrderItemShipmentModel, ISalesOrderItemShipmentWorkflow>(Workflows.SalesOrderItemShipments, request, asListing); }
		public ShipCarrierPagedResults GetPagedResults(IShipCarrierSearchModel request, bool asListing) { return GetPagedResults<ShipCarrierPagedResults, IShipCarrierSearchModel, IShipCarrierModel, ShipCarrierModel, IShipCarrierWorkflow>(Workflows.ShipCarriers, request, asListing); }
		public ShipCarrierMethodPagedResults GetPagedResults(IShipCarrierMethodSearchModel request, bool asListing) { return GetPagedResults<ShipCarrierMethodPagedResults, IShipCarrierMethodSearchModel, IShipCarrierMethodModel, ShipCarrierMethodModel, IShipCarrierMethodWorkflow>(Workflows.ShipCarrierMethods, request, asListing); }
		public ShipmentPagedResults GetPagedResults(IShipmentSearchModel request, bool asListing) { return GetPagedResults<ShipmentPagedResults, IShipmentSearchModel, IShipmentModel, ShipmentModel, IShipmentWorkflow>(Workflows.Shipments, request, asListing); }
		public ShipmentEventPagedResults GetPagedResults(IShipmentEventSearchModel request, bool asListing) { return GetPagedResults<ShipmentEventPagedResults, IShipmentEventSearchModel, IShipmentEventModel, ShipmentEventModel, IShipmentEventWorkflow>(Workflows.ShipmentEvents, request, asListing); }
		public ShipOptionPagedResults GetPagedResults(IShipOptionSearchModel request, bool asListing) { return GetPagedResults<ShipOptionPagedResults, IShipOptionSearchModel, IShipOptionModel, ShipOptionModel, IShipOptionWorkflow>(Workflows.ShipOptions, request, asListing); }
		public UPSEndOfDayPagedResults GetPagedResults(IUPSEndOfDaySearchModel request, bool asListing) { return GetPagedResults<UPSEndOfDayPagedResults, IUPSEndOfDaySearchModel, IUPSEndOfDayModel, UPSEndOfDayModel, IUPSEndOfDayWorkflow>(Workflows.UPSEndOfDays, request, asListing); }
		/// <summary>
		/// Cart searches are independent of SessionCartGuid. Nothing here limits the results to the
		/// current session's cart unless the request itself says so.
		/// </summary>
		public CartPagedResults GetPagedResults(ICartSearchModel request, bool asListing) { return GetPagedResults<CartPagedResults, ICartSearchModel, ICartModel, CartModel, ICartWorkflow>(Workflows.Carts, request, asListing); }
		public CheckoutPagedResults GetPagedResults(ICheckoutSearchModel request, bool asListing) { return GetPagedResults<CheckoutPagedResults, ICheckoutSearchModel, ICheckoutModel, CheckoutModel, ICheckoutWorkflow>(Workflows.Checkouts, request, asListing); }
		public EventLogPagedResults GetPagedResults(IEventLogSearchModel request, bool asListing) { return GetPagedResults<EventLogPagedResults, IEventLogSearchModel, IEventLogModel, EventLogModel, IEventLogWorkflow>(Workflows.EventLogs, request, asListing); }
		public NotePagedResults GetPagedResults(INoteSearchModel request, bool asListing) { return GetPagedResults<NotePagedResults, INoteSearchModel, INoteModel, NoteModel, INoteWorkflow>(Workflows.Notes, request, asListing); }
		public NoteTypePagedResults GetPagedResults(INoteTypeSearchModel request, bool asListing) { return GetPagedResults<NoteTypePagedResults, INoteTypeSearchModel, INoteTypeModel, NoteTypeModel, INoteTypeWorkflow>(Workflows.NoteTypes, request, asListing); }
		public SettingPagedResults GetPagedResults(ISettingSearchModel request, bool asListing) { return GetPagedResults<SettingPagedResults, ISettingSearchModel, ISettingModel, SettingModel, ISettingWorkflow>(Workflows.Settings, request, asListing); }
		public TaxCountryPagedResults GetPagedResults(ITaxCountrySearchModel request, bool asListing) { return GetPagedResults<TaxCountryPagedResults, ITaxCountrySearchModel, ITaxCountryModel, TaxCountryModel, ITaxCountryWorkflow>(Workflows.TaxCountries, request, asListing); }
		public TaxDistrictPagedResults GetPagedResults(ITaxDistrictSearchModel request, bool asListing) { return GetPagedResults<TaxDistrictPagedResults, ITaxDistrictSearchModel, ITaxDistrictModel, TaxDistrictModel, ITaxDistrictWorkflow>(Workflows.TaxDistricts, request, asListing); }
		public TaxRegionPagedResults GetPagedResults(ITaxRegionSearchModel request, bool asListing) { return GetPagedResults<TaxRegionPagedResults, ITaxRegionSearchModel, ITaxRegionModel, TaxRegionModel, ITaxRegionWorkflow>(Workflows.TaxRegions, request, asListing); }
		public ShipViaPagedResults GetPagedResults(IShipViaSearchModel request, bool asListing) { return GetPagedResults<ShipViaPagedResults, IShipViaSearchModel, IShipViaModel, ShipViaModel, IShipViaWorkflow>(Workflows.ShipVias, request, asListing); }
		public TermPagedResults GetPagedResults(ITermSearchModel request, bool asListing) { return GetPagedResults<TermPagedResults, ITermSearchModel, ITermModel, TermModel, ITermWorkflow>(Workflows.Terms, request, asListing); }
		public VendorPagedResults GetPagedResults(IVendorSearchModel request, bool asListing) { return GetPagedResults<VendorPagedResults, IVendorSearchModel, IVendorModel, VendorModel, IVendorWorkflow>(Workflows.Vendors, request, asListing); }
		public VendorManufacturerPagedResults GetPagedResults(IVendorManufacturerSearchModel request, bool asListing) { return GetPagedResults<VendorManufacturerPagedResults, IVendorManufacturerSearchModel, IVendorManufacturerModel, VendorManufacturerModel, IVendorManufacturerWorkflow>(Workflows.VendorManufacturers, request, asListing); }
		public VendorProductPagedResults GetPagedResults(IVendorProductSearchModel request, bool asListing) { return GetPagedResults<VendorProductPagedResults, IVendorProductSearchModel, IVendorProductModel, VendorProductModel, IVendorProductWorkflow>(Workflows.VendorProducts, request, asListing); }
		/// <summary>
		/// Last overload in the list; new entities may be appended here or anywhere in the list,
		/// since order has no effect.
		/// </summary>
		public VendorTermPagedResults GetPagedResults(IVendorTermSearchModel request, bool asListing) { return GetPagedResults<VendorTermPagedResults, IVendorTermSearchModel, IVendorTermModel, VendorTermModel, IVendorTermWorkflow>(Workflows.VendorTerms, request, asListing); }

		/// <summary>
		/// Creates the logger on first use. GetType() returns the concrete derived service type, so
		/// log entries are named after the subclass rather than this base class.
		/// </summary>
		protected ILog Log { get { return log ?? (log = LogManager.GetLogger(GetType())); } }
		/// <summary>
		/// Resolves the controller from the container on first use and caches it in the field, so
		/// later reads in the same instance skip the container.
		/// </summary>
		protected IWorkflowsController Workflows { get { return workflowController ?? (workflowController = RegistryLoader.ContainerInstance.GetInstance<IWorkflowsController>()); } }

		/// <summary>
		/// Resolution order: the membership user name wins; failing that, the session's UserName
		/// entry; failing both, an empty string. The value is recomputed on every read.
		/// </summary>
		internal string CurrentUserName
		{
			get
			{
				// Starts as null so that a failed or empty membership lookup falls through to the
				// session check.
				System.Web.Security.MembershipUser mu = null;
				try
				{
					// Any exception thrown by the membership lookup is swallowed by the empty
					// catch, leaving mu null, so this property never throws because of membership.
					mu = System.Web.Security.Membership.GetUser();
				}
				catch { }
				if (mu != null)
					return mu.UserName;
				// The session value is read twice and converted with ToString, so any object
				// stored under UserName is accepted as a name.
				if (SessionBag["UserName"] != null)
					return SessionBag["UserName"].ToString();
				// An empty string, not null, signals that no user was found; CurrentUser treats
				// empty and whitespace alike as no user.
				return string.Empty;
			}
		}

		/// <summary>
		/// Each read repeats the user name resolution and the workflow lookup; nothing is cached
		/// between reads.
		/// </summary>
		internal IUserModel CurrentUser
		{
			get
			{
				var currentUserName = CurrentUserName;
				// A blank name returns null without calling the workflow. Otherwise the user is
				// fetched by user name, and a missing user comes back as whatever Users.Get
				// returns for that name.
				return string.IsNullOrWhiteSpace(currentUserName)
					? null
					: Workflows.Users.Get(currentUserName);
			}
		}

		/// <summary>
		/// Returns null when there is no current user or the user has no AccountID; otherwise it
		/// loads the account by that id.
		/// </summary>
		internal IAccountModel CurrentAccount
		{
			get
			{
				// The null-conditional operator makes this null both when CurrentUser is null and
				// when AccountID is null, so one check covers both cases.
				var currentAccountID = CurrentUser?.AccountID;
				if (currentAccountID == null)
					return null;
				// AccountID is nullable, so its Value is passed only after the null check above.
				return Workflows.Accounts.Get(currentAccountID.Value);
			}
		}

		/// <summary>
		/// The key comes from the account's first price point, then from the app setting, then from
		/// the literal fallback.
		/// </summary>
		internal string CurrentAccountPricePointKey
		{
			get
			{
				// FirstOrDefault takes whichever entry comes first in the collection's order; any
				// further price points on the account are ignored. A null account, a null
				// collection, an empty collection and a null key all leave this null.
				var currentAccountPricePointKey = CurrentAccount?.AccountPricePoints?.FirstOrDefault()?.PricePointKey;
				if (currentAccountPricePointKey == null)
				{
					currentAccountPricePointKey = ConfigurationManager.AppSettings["SystemValues.Modes.TieredPricingMode.DefaultPricePointKey"] ?? "WEB"; // No record was found in AccountPricePoint. Try using default from config, or use hardcoded "WEB"
				}
				// Only a null key triggers the fallback above, so a key read from the account is
				// returned as stored.
				return currentAccountPricePointKey;
			}
		}

		/// <summary>
		/// Unlike CurrentUserName, this has no try/catch and no session fallback. Membership
		/// exceptions reach the caller, and a name held only in the session is not seen.
		/// </summary>
		internal string GetCurrentUserName()
		{
			var mu = System.Web.Security.Membership.GetUser();
			return mu == null ? string.Empty : mu.UserName;
		}

		/// <summary>
		/// A live list is kept in the session. The first read stores a new empty list, and later
		/// reads return the stored list, so callers add uploads through the getter.
		/// </summary>
		internal List<FileModel> RecentUploadedFiles
		{
			get
			{
				// Creating and storing the list before reading ensures Get never returns null for
				// this key. For the same reason, assigning null through the setter leads the next
				// read to start a fresh empty list.
				if (SessionBag[RecentUploads] == null)
					SessionBag[RecentUploads] = new List<FileModel>();
				return SessionBag.Get<List<FileModel>>(RecentUploads);
			}
			// Replaces the whole stored list; the getter does not merge the previous contents into
			// it.
			set { SessionBag[RecentUploads] = value; }
		}

		/// <summary>
		/// Gives each session a stable contact id: a new Guid is stored on the first read and
		/// returned unchanged on every later read in that session.
		/// </summary>
		public Guid CurrentContactId
		{
			get
			{
				if (SessionBag[ContactSessionId] == null)
				{
					SessionBag[ContactSessionId] = Guid.NewGuid();
				}
				return SessionBag.Get<Guid>(ContactSessionId);
			}
		}

		/// <summary>
		/// Same create-on-first-read pattern as CurrentContactId, but this value can be replaced by
		/// OverrideSessionCartGuid when the ShoppingCart cookie carries a different cart id.
		/// </summary>
		protected Guid SessionCartGuid
		{
			get
			{
				if (SessionBag[CartSessionId] == null)
				{
					SessionBag[CartSessionId] = Guid.NewGuid();
				}
				return SessionBag.Get<Guid>(CartSessionId);
			}
		}
		/// <summary>
		/// Keeps the session cart id and the ShoppingCart cookie in step: a valid cookie Guid wins
		/// over the session, and when the cookie is missing or invalid the session Guid is written
		/// to the cookie.
		/// </summary>
		protected void PickupCartCookie()
		{
			Guid cookieGuid;
			// GetItemOrCookie reads the request item, or else the cookie, named ShoppingCart. A
			// missing value or text that is not a Guid makes TryParse fail and sends control to
			// the else branch.
			if (Guid.TryParse(Request.GetItemOrCookie("ShoppingCart"), out cookieGuid))
			{
				// Reading SessionCartGuid may first create and store a new Guid, which the
				// override then replaces. For example, a fresh session with a valid cookie ends up
				// holding the cookie's Guid.
				if (SessionCartGuid != cookieGuid)
				{
					// The cookie is not rewritten here, since it already holds the id the session
					// now uses.
					OverrideSessionCartGuid(cookieGuid);
				}
			}
			else
			{
				// Reading SessionCartGuid here creates one if the session has none, so the cookie
				// always receives a Guid that is also stored in the session.
				Response.SetPermanentCookie("ShoppingCart", SessionCartGuid.ToString());
			}
		}
		/// <summary>
		/// Writes straight to the session key, bypassing the create-on-read logic in
		/// SessionCartGuid. Within this class it is called only from PickupCartCookie.
		/// </summary>
		private void OverrideSessionCartGuid(Guid guid)
		{
			SessionBag[CartSessionId] = guid;
		}
		/// <summary>
		/// Returns 0 until UpdateCartTax stores a value, and stores that 0 so that later reads find
		/// the key set.
		/// </summary>
		protected decimal GetCurrentCartTax()
		{
			if (SessionBag[CurrentCartTax] == null)
			{
				// The m suffix stores a decimal, which matches the Get<decimal> read below.
				SessionBag[CurrentCartTax] = 0m;
			}
			return SessionBag.Get<decimal>(CurrentCartTax);
		}
		/// <summary>
		/// Overwrites the session's cart tax with the given amount; nothing here recalculates or
		/// checks it against SessionCartGuid.
		/// </summary>
		protected void UpdateCartTax(decimal tax)
		{
			SessionBag[CurrentCartTax] = tax;
		}
	}
}
