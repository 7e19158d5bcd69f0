/*
 * Gives callers one object through which every workflow interface can be reached, and asks a
 * dependency container for each implementation only the first time it is needed. Each property
 * forwards to GetWorkflow<TIWorkflow>. That method looks the requested interface type up in a
 * private dictionary. On a miss it asks RegistryLoader.ContainerInstance for an instance, stores
 * it under that type and returns it. The dictionary is the only state and belongs to one
 * controller, so two controllers each build their own set of cached workflows. No setup call is
 * required, because the first read of any property triggers resolution.
 */
#region

using System;
using System.Collections.Generic;
using MileTro.Interfaces.Workflow;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// Acts as a lazy cache owned by each instance. The constructor builds no workflow, so creating
	/// a controller costs one empty dictionary. Each property getter pays for the container lookup
	/// at most once for its interface type while this controller lives.
	/// </summary>
	public class WorkflowsController : IWorkflowsController
	{
		/// <summary>
		/// Maps each requested workflow interface type to the object the container returned for it.
		/// Values are stored as object because entries of many unrelated interface types share this
		/// one dictionary, and GetWorkflow casts them back on the way out. Entries are only ever
		/// added, never removed or replaced, so an instance stays cached for the controller's
		/// lifetime.
		/// </summary>
		private readonly Dictionary<Type, object> workflows = new Dictionary<Type, object>();

		/// <summary>
		/// Every property here is expression-bodied, so the getter runs GetWorkflow on each read
		/// instead of reading a field. The first read of Accounts resolves IAccountWorkflow from
		/// the container, and later reads return that same cached object. A new property only works
		/// this way if its type argument matches its declared type.
		/// </summary>
		public IAccountWorkflow Accounts => GetWorkflow<IAccountWorkflow>();
		public IAccountAddressWorkflow AccountAddresses => GetWorkflow<IAccountAddressWorkflow>();
		public IAccountAttributeWorkflow AccountAttributes => GetWorkflow<IAccountAttributeWorkflow>();
		public IAccountPricePointWorkflow AccountPricePoints => GetWorkflow<IAccountPricePointWorkflow>();
		public IAccountStatusWorkflow AccountStatuses => GetWorkflow<IAccountStatusWorkflow>();
		public IAccountTermWorkflow AccountTerms => GetWorkflow<IAccountTermWorkflow>();
		public IAccountTypeWorkflow AccountTypes => GetWorkflow<IAccountTypeWorkflow>();
		public IAccountUserWorkflow AccountUsers => GetWorkflow<IAccountUserWorkflow>();
		public IAccountUserStatusWorkflow AccountUserStatuses => GetWorkflow<IAccountUserStatusWorkflow>();
		public IAccountUserTypeWorkflow AccountUserTypes => GetWorkflow<IAccountUserTypeWorkflow>();

		/// <summary>
		/// The three attribute properties resolve three distinct interfaces, so each keeps its own
		/// dictionary entry. Reading AttributeTypes does not cause AttributeValues or
		/// GeneralAttributes to be resolved.
		/// </summary>
		public IAttributeTypeWorkflow AttributeTypes => GetWorkflow<IAttributeTypeWorkflow>();
		public IAttributeValueWorkflow AttributeValues => GetWorkflow<IAttributeValueWorkflow>();
		public IGeneralAttributeWorkflow GeneralAttributes => GetWorkflow<IGeneralAttributeWorkflow>();

		/// <summary>
		/// The order of reads does not matter. Reading CategoryImages before Categories resolves
		/// only ICategoryImageWorkflow, and Categories is resolved later on its own first read.
		/// </summary>
		public ICategoryWorkflow Categories => GetWorkflow<ICategoryWorkflow>();
		public ICategoryAttributeWorkflow CategoryAttributes => GetWorkflow<ICategoryAttributeWorkflow>();
		public ICategoryFileWorkflow CategoryFiles => GetWorkflow<ICategoryFileWorkflow>();
		public ICategoryImageWorkflow CategoryImages => GetWorkflow<ICategoryImageWorkflow>();
		public ICategoryTypeWorkflow CategoryTypes => GetWorkflow<ICategoryTypeWorkflow>();

		/// <summary>
		/// Each company property triggers one container call the first time it is read. After that
		/// it only needs a dictionary lookup, whether or not any sibling property has been read.
		/// </summary>
		public ICompanyWorkflow Companies => GetWorkflow<ICompanyWorkflow>();
		public ICompanyCategoryWorkflow CompanyCategories => GetWorkflow<ICompanyCategoryWorkflow>();
		public ICompanyCategoryAttributeWorkflow CompanyCategoryAttributes => GetWorkflow<ICompanyCategoryAttributeWorkflow>();
		public ICompanyImageWorkflow CompanyImages => GetWorkflow<ICompanyImageWorkflow>();
		public ICompanyProductWorkflow CompanyProducts => GetWorkflow<ICompanyProductWorkflow>();
		public ICompanyProductAttributeWorkflow CompanyProductAttributes => GetWorkflow<ICompanyProductAttributeWorkflow>();
		public ICompanySkillWorkflow CompanySkills => GetWorkflow<ICompanySkillWorkflow>();
		public ICompanySkillRatingWorkflow CompanySkillRatings => GetWorkflow<ICompanySkillRatingWorkflow>();

		/// <summary>
		/// Contacts, ContactMethods and ContactTypes each resolve lazily. A caller that only ever
		/// reads Contacts leaves the other two unresolved and never triggers their container calls.
		/// </summary>
		public IContactWorkflow Contacts => GetWorkflow<IContactWorkflow>();
		public IContactMethodWorkflow ContactMethods => GetWorkflow<IContactMethodWorkflow>();
		public IContactTypeWorkflow ContactTypes => GetWorkflow<IContactTypeWorkflow>();

		public ICustomerWorkflow Customers => GetWorkflow<ICustomerWorkflow>();
		public ICustomerPriorityWorkflow CustomerPriorities => GetWorkflow<ICustomerPriorityWorkflow>();

		public IEmployeeWorkflow Employees => GetWorkflow<IEmployeeWorkflow>();

		public IFavoriteWorkflow Favorites => GetWorkflow<IFavoriteWorkflow>();

		public IGroupWorkflow Groups => GetWorkflow<IGroupWorkflow>();

		public IIndividualWorkflow Individuals => GetWorkflow<IIndividualWorkflow>();

		public IOpportunityWorkflow Opportunities => GetWorkflow<IOpportunityWorkflow>();

		/// <summary>
		/// Reading Users twice returns the same reference both times, because the second read finds
		/// typeof(IUserWorkflow) already in the dictionary. Comparing the two results with
		/// ReferenceEquals gives true.
		/// </summary>
		public IUserWorkflow Users => GetWorkflow<IUserWorkflow>();
		public IUserAttributeWorkflow UserAttributes => GetWorkflow<IUserAttributeWorkflow>();
		public IUserGroupWorkflow UserGroups => GetWorkflow<IUserGroupWorkflow>();
		public IUserStatusWorkflow UserStatuses => GetWorkflow<IUserStatusWorkflow>();
		public IUserTypeWorkflow UserTypes => GetWorkflow<IUserTypeWorkflow>();

		public IDeviceWorkflow Devices => GetWorkflow<IDeviceWorkflow>();
		public IDeviceReadingWorkflow DeviceReadings => GetWorkflow<IDeviceReadingWorkflow>();
		public IDeviceReadingTypeWorkflow DeviceReadingTypes => GetWorkflow<IDeviceReadingTypeWorkflow>();
		public IDeviceTypeWorkflow DeviceTypes => GetWorkflow<IDeviceTypeWorkflow>();

		/// <summary>
		/// The twelve applied-discount properties each key the cache by a different interface. Up
		/// to twelve separate entries accumulate here, one for each property that is actually read.
		/// </summary>
		public IAppliedCartDiscountWorkflow AppliedCartDiscounts => GetWorkflow<IAppliedCartDiscountWorkflow>();
		public IAppliedCartItemDiscountWorkflow AppliedCartItemDiscounts => GetWorkflow<IAppliedCartItemDiscountWorkflow>();
		public IAppliedPatientCaseDiscountWorkflow AppliedPatientCaseDiscounts => GetWorkflow<IAppliedPatientCaseDiscountWorkflow>();
		public IAppliedPatientCaseItemDiscountWorkflow AppliedPatientCaseItemDiscounts => GetWorkflow<IAppliedPatientCaseItemDiscountWorkflow>();
		public IAppliedPurchaseOrderDiscountWorkflow AppliedPurchaseOrderDiscounts => GetWorkflow<IAppliedPurchaseOrderDiscountWorkflow>();
		public IAppliedPurchaseOrderItemDiscountWorkflow AppliedPurchaseOrderItemDiscounts => GetWorkflow<IAppliedPurchaseOrderItemDiscountWorkflow>();
		public IAppliedSalesInvoiceDiscountWorkflow AppliedSalesInvoiceDiscounts => GetWorkflow<IAppliedSalesInvoiceDiscountWorkflow>();
		public IAppliedSalesInvoiceItemDiscountWorkflow AppliedSalesInvoiceItemDiscounts => GetWorkflow<IAppliedSalesInvoiceItemDiscountWorkflow>();
		public IAppliedSalesOrderDiscountWorkflow AppliedSalesOrderDiscounts => GetWorkflow<IAppliedSalesOrderDiscountWorkflow>();
		public IAppliedSalesOrderItemDiscountWorkflow AppliedSalesOrderItemDiscounts => GetWorkflow<IAppliedSalesOrderItemDiscountWorkflow>();
		public IAppliedSalesQuoteDiscountWorkflow AppliedSalesQuoteDiscounts => GetWorkflow<IAppliedSalesQuoteDiscountWorkflow>();
		public IAppliedSalesQuoteItemDiscountWorkflow AppliedSalesQuoteItemDiscounts => GetWorkflow<IAppliedSalesQuoteItemDiscountWorkflow>();

		public IDiscountWorkflow Discounts => GetWorkflow<IDiscountWorkflow>();
		public IDiscountCategoryWorkflow DiscountCategories => GetWorkflow<IDiscountCategoryWorkflow>();
		public IDiscountCodeWorkflow DiscountCodes => GetWorkflow<IDiscountCodeWorkflow>();
		public IDiscountProductWorkflow DiscountProducts => GetWorkflow<IDiscountProductWorkflow>();
		public IDiscountProductTypeWorkflow DiscountProductTypes => GetWorkflow<IDiscountProductTypeWorkflow>();


		/// <summary>
		/// This controller creates no link between these address and geography workflows. Each one
		/// is a single dictionary entry keyed by its own interface.
		/// </summary>
		public IAddressWorkflow Addresses => GetWorkflow<IAddressWorkflow>();
		public ICountryWorkflow Countries => GetWorkflow<ICountryWorkflow>();
		public IDistrictWorkflow Districts => GetWorkflow<IDistrictWorkflow>();
		public IInterRegionWorkflow InterRegions => GetWorkflow<IInterRegionWorkflow>();
		public IRegionWorkflow Regions => GetWorkflow<IRegionWorkflow>();
		public IZipCodeWorkflow ZipCodes => GetWorkflow<IZipCodeWorkflow>();

		public IInventoryWorkflow Inventories => GetWorkflow<IInventoryWorkflow>();
		public IInventoryLocationWorkflow InventoryLocations => GetWorkflow<IInventoryLocationWorkflow>();
		public IInventoryLocationSectionWorkflow InventoryLocationSections => GetWorkflow<IInventoryLocationSectionWorkflow>();

		/// <summary>
		/// The sales invoice properties read through the same per-controller cache. Every caller
		/// that uses this controller receives the one ISalesInvoiceWorkflow instance it resolved
		/// first.
		/// </summary>
		public ISalesInvoiceWorkflow SalesInvoices => GetWorkflow<ISalesInvoiceWorkflow>();
		public ISalesInvoiceAttributeWorkflow SalesInvoiceAttributes => GetWorkflow<ISalesInvoiceAttributeWorkflow>();
		public ISalesInvoiceItemWorkflow SalesInvoiceItems => GetWorkflow<ISalesInvoiceItemWorkflow>();
		public ISalesInvoiceItemAttributeWorkflow SalesInvoiceItemAttributes => GetWorkflow<ISalesInvoiceItemAttributeWorkflow>();
		public ISalesInvoiceItemStatusWorkflow SalesInvoiceItemStatuses => GetWorkflow<ISalesInvoiceItemStatusWorkflow>();
		public ISalesInvoiceItemVariationWorkflow SalesInvoiceItemVariations => GetWorkflow<ISalesInvoiceItemVariationWorkflow>();
		public ISalesInvoiceStatusWorkflow SalesInvoiceStatuses => GetWorkflow<ISalesInvoiceStatusWorkflow>();
		public ISalesInvoiceTypeWorkflow SalesInvoiceTypes => GetWorkflow<ISalesInvoiceTypeWorkflow>();
		public ISalesOrderSalesInvoiceWorkflow SalesOrderSalesInvoices => GetWorkflow<ISalesOrderSalesInvoiceWorkflow>();

		public IManufacturerWorkflow Manufacturers => GetWorkflow<IManufacturerWorkflow>();
		public IManufacturerProductWorkflow ManufacturerProducts => GetWorkflow<IManufacturerProductWorkflow>();

		public IAudioWorkflow Audios => GetWorkflow<IAudioWorkflow>();
		public IDocumentWorkflow Documents => GetWorkflow<IDocumentWorkflow>();
		public IFileWorkflow Files => GetWorkflow<IFileWorkflow>();
		public IFileDataWorkflow FileDatas => GetWorkflow<IFileDataWorkflow>();
		public IImageWorkflow Images => GetWorkflow<IImageWorkflow>();
		public ILibraryWorkflow Libraries => GetWorkflow<ILibraryWorkflow>();
		public ILibraryTypeWorkflow LibraryTypes => GetWorkflow<ILibraryTypeWorkflow>();
		public IVideoWorkflow Videos => GetWorkflow<IVideoWorkflow>();

		public IEmailQueueWorkflow EmailQueues => GetWorkflow<IEmailQueueWorkflow>();
		public IEmailStatusWorkflow EmailStatuses => GetWorkflow<IEmailStatusWorkflow>();
		public IEmailTemplateWorkflow EmailTemplates => GetWorkflow<IEmailTemplateWorkflow>();
		public IEmailTypeWorkflow EmailTypes => GetWorkflow<IEmailTypeWorkflow>();
		public INotificationWorkflow Notifications => GetWorkflow<INotificationWorkflow>();
		public INotificationActionWorkflow NotificationActions => GetWorkflow<INotificationActionWorkflow>();
		public INotificationMessageWorkflow NotificationMessages => GetWorkflow<INotificationMessageWorkflow>();

		/// <summary>
		/// The eight sales order properties add at most eight dictionary entries, one per
		/// interface, and only for those that are actually read.
		/// </summary>
		public ISalesOrderWorkflow SalesOrders => GetWorkflow<ISalesOrderWorkflow>();
		public ISalesOrderAttributeWorkflow SalesOrderAttributes => GetWorkflow<ISalesOrderAttributeWorkflow>();
		public ISalesOrderItemWorkflow SalesOrderItems => GetWorkflow<ISalesOrderItemWorkflow>();
		public ISalesOrderItemAttributeWorkflow SalesOrderItemAttributes => GetWorkflow<ISalesOrderItemAttributeWorkflow>();
		public ISalesOrderItemStatusWorkflow SalesOrderItemStatuses => GetWorkflow<ISalesOrderItemStatusWorkflow>();
		public ISalesOrderItemVariationWorkflow SalesOrderItemVariations => GetWorkflow<ISalesOrderItemVariationWorkflow>();
		public ISalesOrderStatusWorkflow SalesOrderStatuses => GetWorkflow<ISalesOrderStatusWorkflow>();
		public ISalesOrderTypeWorkflow SalesOrderTypes => GetWorkflow<ISalesOrderTypeWorkflow>();

		public IPatientCaseWorkflow PatientCases => GetWorkflow<IPatientCaseWorkflow>();
		public IPatientCaseAttributeWorkflow PatientCaseAttributes => GetWorkflow<IPatientCaseAttributeWorkflow>();
		public IPatientCaseItemWorkflow PatientCaseItems => GetWorkflow<IPatientCaseItemWorkflow>();
		public IPatientCaseItemAttributeWorkflow PatientCaseItemAttributes => GetWorkflow<IPatientCaseItemAttributeWorkflow>();
		public IPatientCaseItemStatusWorkflow PatientCaseItemStatuses => GetWorkflow<IPatientCaseItemStatusWorkflow>();
		public IPatientCaseItemVariationWorkflow PatientCaseItemVariations => GetWorkflow<IPatientCaseItemVariationWorkflow>();
		public IPatientCaseStatusWorkflow PatientCaseStatuses => GetWorkflow<IPatientCaseStatusWorkflow>();
		public IPatientCaseTypeWorkflow PatientCaseTypes => GetWorkflow<IPatientCaseTypeWorkflow>();

		/// <summary>
		/// Payments and SalesOrderPayments resolve different interfaces, so the controller caches
		/// them separately and never hands one out in place of the other.
		/// </summary>
		public IPaymentWorkflow Payments => GetWorkflow<IPaymentWorkflow>();
		public IPaymentMethodWorkflow PaymentMethods => GetWorkflow<IPaymentMethodWorkflow>();
		public IPaymentStatusWorkflow PaymentStatuses => GetWorkflow<IPaymentStatusWorkflow>();
		public IPaymentTypeWorkflow PaymentTypes => GetWorkflow<IPaymentTypeWorkflow>();
		public ISalesOrderPaymentWorkflow SalesOrderPayments => GetWorkflow<ISalesOrderPaymentWorkflow>();

		public ISubscriptionWorkflow Subscriptions => GetWorkflow<ISubscriptionWorkflow>();
		public ISubscriptionHistoryWorkflow SubscriptionHistories => GetWorkflow<ISubscriptionHistoryWorkflow>();
		public ISubscriptionPaymentTypeWorkflow SubscriptionPaymentTypes => GetWorkflow<ISubscriptionPaymentTypeWorkflow>();
		public ISubscriptionStatusWorkflow SubscriptionStatuses => GetWorkflow<ISubscriptionStatusWorkflow>();
		public ISubscriptionTypeWorkflow SubscriptionTypes => GetWorkflow<ISubscriptionTypeWorkflow>();
		public IWalletWorkflow Wallets => GetWorkflow<IWalletWorkflow>();

		/// <summary>
		/// Seventeen product properties follow. Each costs one container call on its first read and
		/// a dictionary lookup on every read after that.
		/// </summary>
		public IPricePointWorkflow PricePoints => GetWorkflow<IPricePointWorkflow>();
		public IPriceRoundingWorkflow PriceRoundings => GetWorkflow<IPriceRoundingWorkflow>();
		public IProductWorkflow Products => GetWorkflow<IProductWorkflow>();
		public IProductAssociationWorkflow ProductAssociations => GetWorkflow<IProductAssociationWorkflow>();
		public IProductAssociationAttributeWorkflow ProductAssociationAttributes => GetWorkflow<IProductAssociationAttributeWorkflow>();
		public IProductAssociationTypeWorkflow ProductAssociationTypes => GetWorkflow<IProductAssociationTypeWorkflow>();
		public IProductAttributeWorkflow ProductAttributes => GetWorkflow<IProductAttributeWorkflow>();
		public IProductAttributeFilterValueWorkflow ProductAttributeFilterValues => GetWorkflow<IProductAttributeFilterValueWorkflow>();
		public IProductCategoryWorkflow ProductCategories => GetWorkflow<IProductCategoryWorkflow>();
		public IProductCategoryAttributeWorkflow ProductCategoryAttributes => GetWorkflow<IProductCategoryAttributeWorkflow>();
		public IProductFileWorkflow ProductFiles => GetWorkflow<IProductFileWorkflow>();
		public IProductImageWorkflow ProductImages => GetWorkflow<IProductImageWorkflow>();
		public IProductInventoryLocationSectionWorkflow ProductInventoryLocationSections => GetWorkflow<IProductInventoryLocationSectionWorkflow>();
		public IProductPricePointWorkflow ProductPricePoints => GetWorkflow<IProductPricePointWorkflow>();
		public IProductTypeWorkflow ProductTypes => GetWorkflow<IProductTypeWorkflow>();
		public IRecallNoticeWorkflow RecallNotices => GetWorkflow<IRecallNoticeWorkflow>();
		public IRecallNoticeProductWorkflow RecallNoticeProducts => GetWorkflow<IRecallNoticeProductWorkflow>();

		public IFreeOnBoardWorkflow FreeOnBoards => GetWorkflow<IFreeOnBoardWorkflow>();
		public IPurchaseOrderWorkflow PurchaseOrders => GetWorkflow<IPurchaseOrderWorkflow>();
		public IPurchaseOrderAttributeWorkflow PurchaseOrderAttributes => GetWorkflow<IPurchaseOrderAttributeWorkflow>();
		public IPurchaseOrderItemWorkflow PurchaseOrderItems => GetWorkflow<IPurchaseOrderItemWorkflow>();
		public IPurchaseOrderItemAttributeWorkflow PurchaseOrderItemAttributes => GetWorkflow<IPurchaseOrderItemAttributeWorkflow>();
		public IPurchaseOrderItemStatusWorkflow PurchaseOrderItemStatuses => GetWorkflow<IPurchaseOrderItemStatusWorkflow>();
		public IPurchaseOrderItemVariationWorkflow PurchaseOrderItemVariations => GetWorkflow<IPurchaseOrderItemVariationWorkflow>();
		public IPurchaseOrderStatusWorkflow PurchaseOrderStatuses => GetWorkflow<IPurchaseOrderStatusWorkflow>();
		public IPurchaseOrderTypeWorkflow PurchaseOrderTypes => GetWorkflow<IPurchaseOrderTypeWorkflow>();
		public ISalesOrderPurchaseOrderWorkflow SalesOrderPurchaseOrders => GetWorkflow<ISalesOrderPurchaseOrderWorkflow>();

		public ISalesQuoteWorkflow SalesQuotes => GetWorkflow<ISalesQuoteWorkflow>();
		public ISalesQuoteAttributeWorkflow SalesQuoteAttributes => GetWorkflow<ISalesQuoteAttributeWorkflow>();
		public ISalesQuoteItemWorkflow SalesQuoteItems => GetWorkflow<ISalesQuoteItemWorkflow>();
		public ISalesQuoteItemAttributeWorkflow SalesQuoteItemAttributes => GetWorkflow<ISalesQuoteItemAttributeWorkflow>();
		public ISalesQuoteItemStatusWorkflow SalesQuoteItemStatuses => GetWorkflow<ISalesQuoteItemStatusWorkflow>();
		public ISalesQuoteItemVariationWorkflow SalesQuoteItemVariations => GetWorkflow<ISalesQuoteItemVariationWorkflow>();
		public ISalesQuoteSalesOrderWorkflow SalesQuoteSalesOrders => GetWorkflow<ISalesQuoteSalesOrderWorkflow>();
		public ISalesQuoteStatusWorkflow SalesQuoteStatuses => GetWorkflow<ISalesQuoteStatusWorkflow>();
		public ISalesQuoteTypeWorkflow SalesQuoteTypes => GetWorkflow<ISalesQuoteTypeWorkflow>();

		public IReportWorkflow Reports => GetWorkflow<IReportWorkflow>();
		public IReportTypeWorkflow ReportTypes => GetWorkflow<IReportTypeWorkflow>();

		public IAccountReviewWorkflow AccountReviews => GetWorkflow<IAccountReviewWorkflow>();
		public ICategoryReviewWorkflow CategoryReviews => GetWorkflow<ICategoryReviewWorkflow>();
		public IProductReviewWorkflow ProductReviews => GetWorkflow<IProductReviewWorkflow>();
		public IReviewWorkflow Reviews => GetWorkflow<IReviewWorkflow>();
		public IReviewTypeWorkflow ReviewTypes => GetWorkflow<IReviewTypeWorkflow>();
		public IUserReviewWorkflow UserReviews => GetWorkflow<IUserReviewWorkflow>();

		/// <summary>
		/// Each shipping property, including the last one in this group, is keyed by its own
		/// interface type. None of them can return an object cached for another.
		/// </summary>
		public ICarrierInvoiceWorkflow CarrierInvoices => GetWorkflow<ICarrierInvoiceWorkflow>();
		public ICarrierOriginWorkflow CarrierOrigins => GetWorkflow<ICarrierOriginWorkflow>();
		public IPackageWorkflow Packages => GetWorkflow<IPackageWorkflow>();
		public ISalesOrderItemShipmentWorkflow SalesOrderItemShipments => GetWorkflow<ISalesOrderItemShipmentWorkflow>();
		public IShipCarrierWorkflow ShipCarriers => GetWorkflow<IShipCarrierWorkflow>();
		public IShipCarrierMethodWorkflow ShipCarrierMethods => GetWorkflow<IShipCarrierMethodWorkflow>();
		public IShipmentWorkflow Shipments => GetWorkflow<IShipmentWorkflow>();
		public IShipmentEventWorkflow ShipmentEvents => GetWorkflow<IShipmentEventWorkflow>();
		public IShipmentStatusWorkflow ShipmentStatuses => GetWorkflow<IShipmentStatusWorkflow>();
		public IShipmentTypeWorkflow ShipmentTypes => GetWorkflow<IShipmentTypeWorkflow>();
		public IShipOptionWorkflow ShipOptions => GetWorkflow<IShipOptionWorkflow>();
		public IUPSEndOfDayWorkflow UPSEndOfDays => GetWorkflow<IUPSEndOfDayWorkflow>();

		/// <summary>
		/// This group spans many areas, but the mechanism does not change. Each getter passes its
		/// own return type as the type argument to GetWorkflow.
		/// </summary>
		public ICartWorkflow Carts => GetWorkflow<ICartWorkflow>();
		public ICartAttributeWorkflow CartAttributes => GetWorkflow<ICartAttributeWorkflow>();
		public ICartItemWorkflow CartItems => GetWorkflow<ICartItemWorkflow>();
		public ICartItemAttributeWorkflow CartItemAttributes => GetWorkflow<ICartItemAttributeWorkflow>();
		public ICartItemStatusWorkflow CartItemStatuses => GetWorkflow<ICartItemStatusWorkflow>();
		public ICartItemVariationWorkflow CartItemVariations => GetWorkflow<ICartItemVariationWorkflow>();
		public ICartStatusWorkflow CartStatuses => GetWorkflow<ICartStatusWorkflow>();
		public ICartTypeWorkflow CartTypes => GetWorkflow<ICartTypeWorkflow>();
		public ICheckoutWorkflow Checkouts => GetWorkflow<ICheckoutWorkflow>();
		public IEventLogWorkflow EventLogs => GetWorkflow<IEventLogWorkflow>();
		public INoteWorkflow Notes => GetWorkflow<INoteWorkflow>();
		public INoteTypeWorkflow NoteTypes => GetWorkflow<INoteTypeWorkflow>();
		public ISettingWorkflow Settings => GetWorkflow<ISettingWorkflow>();
		public ISettingTypeWorkflow SettingTypes => GetWorkflow<ISettingTypeWorkflow>();
		public ITaxCountryWorkflow TaxCountries => GetWorkflow<ITaxCountryWorkflow>();
		public ITaxDistrictWorkflow TaxDistricts => GetWorkflow<ITaxDistrictWorkflow>();
		public ITaxRegionWorkflow TaxRegions => GetWorkflow<ITaxRegionWorkflow>();
		public IShipViaWorkflow ShipVias => GetWorkflow<IShipViaWorkflow>();
		public ITermWorkflow Terms => GetWorkflow<ITermWorkflow>();
		public IVendorWorkflow Vendors => GetWorkflow<IVendorWorkflow>();
		public IVendorManufacturerWorkflow VendorManufacturers => GetWorkflow<IVendorManufacturerWorkflow>();
		public IVendorProductWorkflow VendorProducts => GetWorkflow<IVendorProductWorkflow>();
		public IVendorTermWorkflow VendorTerms => GetWorkflow<IVendorTermWorkflow>();

		/// <summary>
		///     Gets the workflow for a workflow interface TIWorkflow
		/// </summary>
		public TIWorkflow GetWorkflow<TIWorkflow>()
		{
			// The cache key is the exact type argument, for example typeof(IAccountWorkflow) when
			// called through Accounts. It is the interface that was asked for, not the concrete
			// class the container returns. Two interfaces backed by one class still get separate
			// entries and separate container calls.
			var key = typeof (TIWorkflow);

			// On a hit, the stored object is cast back to TIWorkflow and returned without touching
			// the container. A stored null also counts as a hit: ContainsKey is true, the cast
			// yields null, and the container is not asked again.
			if (workflows.ContainsKey(key)) { return (TIWorkflow) workflows[key]; }

			// This line is reached only on the first request for this type in this controller. If
			// GetInstance throws, the exception leaves before Add runs, so nothing is cached and
			// the next read of the same property tries the container again.
			var workflow = RegistryLoader.ContainerInstance.GetInstance<TIWorkflow>();
			// The miss check just above means the key is absent at this point, so Add does not
			// raise the duplicate-key exception that Dictionary throws for an existing key.
			workflows.Add(key, workflow);

			// Reads back the entry just stored instead of returning the local, which yields the
			// same object. The cast is needed because the dictionary's values are typed object.
			return (TIWorkflow) workflows[key];
		}

		/// <summary>
		/// Checkout and the earlier Checkouts property both call
		/// GetWorkflow&lt;ICheckoutWorkflow&gt;(). Whichever is read first does the container
		/// lookup, and the other then returns that cached instance.
		/// </summary>
		public ICheckoutWorkflow Checkout => GetWorkflow<ICheckoutWorkflow>();
		/// <summary>
		/// PayPalCheckout resolves IPaypalWorkflow, which is a different key from
		/// ICheckoutWorkflow. It is therefore cached separately from Checkout and Checkouts.
		/// </summary>
		public IPaypalWorkflow PayPalCheckout => GetWorkflow<IPaypalWorkflow>();
		/// <summary>
		/// These remaining properties follow the same lazy pattern. Declaring them after
		/// GetWorkflow has no effect, because member order inside a class does not change when or
		/// how each is resolved.
		/// </summary>
		public IAccountsPayableWorkflow AccountsPayable => GetWorkflow<IAccountsPayableWorkflow>();
		public IAccountsReceivableWorkflow AccountsReceivable => GetWorkflow<IAccountsReceivableWorkflow>();
		public IAddressBookWorkflow AddressBooks => GetWorkflow<IAddressBookWorkflow>(); 
		public IExplodedWorkflow Exploded => GetWorkflow<IExplodedWorkflow>();
		public IProductKitWorkflow ProductKits => GetWorkflow<IProductKitWorkflow>();
	}
}
