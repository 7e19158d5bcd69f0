using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Integrations;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// Workflows Controller Interface
  /// </summary>
  public interface IWorkflowsController
  {
    /// <summary>
    /// Gets the concrete workflow provider instance.
    /// </summary>
    /// <typeparam name="TIWorkflow">The type of the i workflow.</typeparam>
    TIWorkflow GetWorkflow<TIWorkflow>();

    ICheckoutWorkflow Checkout { get; }

    IPaypalWorkflow PayPalCheckout { get; }
    
    IAccountsPayableWorkflow AccountsPayable { get; }

    IAccountsReceivableWorkflow AccountsReceivable { get; }
    
    /// <summary>
    /// Workflow for Address Books
    /// </summary>
    IAddressBookWorkflow AddressBooks { get; }
    
    /// <summary>
    /// Workflow for Exploded
    /// </summary>
    IExplodedWorkflow Exploded { get; }

    /// <summary>
    /// Workflow for ProductKits
    /// </summary>
    IProductKitWorkflow ProductKits { get; }
    
    /// <summary>
    /// Workflow for Accounts
    /// </summary>
    IAccountWorkflow Accounts { get; }
    
    /// <summary>
    /// Workflow for AccountAddresses
    /// </summary>
    IAccountAddressWorkflow AccountAddresses { get; }
    
    /// <summary>
    /// Workflow for AccountAttributes
    /// </summary>
    IAccountAttributeWorkflow AccountAttributes { get; }
    
    /// <summary>
    /// Workflow for AccountPricePoints
    /// </summary>
    IAccountPricePointWorkflow AccountPricePoints { get; }
    
    /// <summary>
    /// Workflow for AccountStatuses
    /// </summary>
    IAccountStatusWorkflow AccountStatuses { get; }
    
    /// <summary>
    /// Workflow for AccountTerms
    /// </summary>
    IAccountTermWorkflow AccountTerms { get; }
    
    /// <summary>
    /// Workflow for AccountTypes
    /// </summary>
    IAccountTypeWorkflow AccountTypes { get; }

    /// <summary>
    /// Workflow for AccountUsers
    /// </summary>
    IAccountUserWorkflow AccountUsers { get; }

    /// <summary>
    /// Workflow for AccountUserStatuses
    /// </summary>
    IAccountUserStatusWorkflow AccountUserStatuses { get; }

    /// <summary>
    /// Workflow for AccountUserTypes
    /// </summary>
    IAccountUserTypeWorkflow AccountUserTypes { get; }
    
    /// <summary>
    /// Workflow for AttributeTypes
    /// </summary>
    IAttributeTypeWorkflow AttributeTypes { get; }
    
    /// <summary>
    /// Workflow for AttributeValues
    /// </summary>
    IAttributeValueWorkflow AttributeValues { get; }
    
    /// <summary>
    /// Workflow for GeneralAttributes
    /// </summary>
    IGeneralAttributeWorkflow GeneralAttributes { get; }
    
    /// <summary>
    /// Workflow for Categories
    /// </summary>
    ICategoryWorkflow Categories { get; }
    
    /// <summary>
    /// Workflow for CategoryAttributes
    /// </summary>
    ICategoryAttributeWorkflow CategoryAttributes { get; }

    /// <summary>
    /// Workflow for CategoryFiles
    /// </summary>
    ICategoryFileWorkflow CategoryFiles { get; }

    /// <summary>
    /// Workflow for CategoryImages
    /// </summary>
    ICategoryImageWorkflow CategoryImages { get; }
    
    /// <summary>
    /// Workflow for CategoryTypes
    /// </summary>
    ICategoryTypeWorkflow CategoryTypes { get; }

    /// <summary>
    /// Workflow for Companies
    /// </summary>
    ICompanyWorkflow Companies { get; }

    /// <summary>
    /// Workflow for CompanyCategories
    /// </summary>
    ICompanyCategoryWorkflow CompanyCategories { get; }
    
    /// <summary>
    /// Workflow for CompanyCategoryAttributes
    /// </summary>
    ICompanyCategoryAttributeWorkflow CompanyCategoryAttributes { get; }

    /// <summary>
    /// Workflow for CompanyImages
    /// </summary>
    ICompanyImageWorkflow CompanyImages { get; }

    /// <summary>
    /// Workflow for CompanyProducts
    /// </summary>
    ICompanyProductWorkflow CompanyProducts { get; }
    
    /// <summary>
    /// Workflow for CompanyProductAttributes
    /// </summary>
    ICompanyProductAttributeWorkflow CompanyProductAttributes { get; }
    
    /// <summary>
    /// Workflow for CompanySkills
    /// </summary>
    ICompanySkillWorkflow CompanySkills { get; }
    
    /// <summary>
    /// Workflow for CompanySkillRatings
    /// </summary>
    ICompanySkillRatingWorkflow CompanySkillRatings { get; }
    
    /// <summary>
    /// Workflow for Contacts
    /// </summary>
    IContactWorkflow Contacts { get; }
    
    /// <summary>
    /// Workflow for ContactMethods
    /// </summary>
    IContactMethodWorkflow ContactMethods { get; }
    
    /// <summary>
    /// Workflow for ContactTypes
    /// </summary>
    IContactTypeWorkflow ContactTypes { get; }
    
    /// <summary>
    /// Workflow for Customers
    /// </summary>
    ICustomerWorkflow Customers { get; }
    
    /// <summary>
    /// Workflow for CustomerPriorities
    /// </summary>
    ICustomerPriorityWorkflow CustomerPriorities { get; }
    
    /// <summary>
    /// Workflow for Employees
    /// </summary>
    IEmployeeWorkflow Employees { get; }
    
    /// <summary>
    /// Workflow for Favorites
    /// </summary>
    IFavoriteWorkflow Favorites { get; }
    
    /// <summary>
    /// Workflow for Groups
    /// </summary>
    IGroupWorkflow Groups { get; }
    
    /// <summary>
    /// Workflow for Individuals
    /// </summary>
    IIndividualWorkflow Individuals { get; }
    
    /// <summary>
    /// Workflow for Opportunities
    /// </summary>
    IOpportunityWorkflow Opportunities { get; }
    
    /// <summary>
    /// Workflow for Users
    /// </summary>
    IUserWorkflow Users { get; }
    
    /// <summary>
    /// Workflow for UserAttributes
    /// </summary>
    IUserAttributeWorkflow UserAttributes { get; }
    
    /// <summary>
    /// Workflow for UserGroups
    /// </summary>
    IUserGroupWorkflow UserGroups { get; }
    
    /// <summary>
    /// Workflow for UserStatuses
    /// </summary>
    IUserStatusWorkflow UserStatuses { get; }
    
    /// <summary>
    /// Workflow for UserTypes
    /// </summary>
    IUserTypeWorkflow UserTypes { get; }
    
    /// <summary>
    /// Workflow for Devices
    /// </summary>
    IDeviceWorkflow Devices { get; }
    
    /// <summary>
    /// Workflow for DeviceReadings
    /// </summary>
    IDeviceReadingWorkflow DeviceReadings { get; }

    /// <summary>
    /// Workflow for DeviceReadingTypes
    /// </summary>
    IDeviceReadingTypeWorkflow DeviceReadingTypes { get; }
    
    /// <summary>
    /// Workflow for DeviceTypes
    /// </summary>
    IDeviceTypeWorkflow DeviceTypes { get; }

    /// <summary>
    /// Workflow for AppliedCartDiscounts
    /// </summary>
    IAppliedCartDiscountWorkflow AppliedCartDiscounts { get; }

    /// <summary>
    /// Workflow for AppliedCartItemDiscounts
    /// </summary>
    IAppliedCartItemDiscountWorkflow AppliedCartItemDiscounts { get; }

    /// <summary>
    /// Workflow for AppliedPatientCaseDiscounts
    /// </summary>
    IAppliedPatientCaseDiscountWorkflow AppliedPatientCaseDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedPatientCaseItemDiscounts
    /// </summary>
    IAppliedPatientCaseItemDiscountWorkflow AppliedPatientCaseItemDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedPurchaseOrderDiscounts
    /// </summary>
    IAppliedPurchaseOrderDiscountWorkflow AppliedPurchaseOrderDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedPurchaseOrderItemDiscounts
    /// </summary>
    IAppliedPurchaseOrderItemDiscountWorkflow AppliedPurchaseOrderItemDiscounts { get; }

    /// <summary>
    /// Workflow for AppliedSalesInvoiceDiscounts
    /// </summary>
    IAppliedSalesInvoiceDiscountWorkflow AppliedSalesInvoiceDiscounts { get; }

    /// <summary>
    /// Workflow for AppliedSalesInvoiceItemDiscounts
    /// </summary>
    IAppliedSalesInvoiceItemDiscountWorkflow AppliedSalesInvoiceItemDiscounts { get; }

    /// <summary>
    /// Workflow for AppliedSalesOrderDiscounts
    /// </summary>
    IAppliedSalesOrderDiscountWorkflow AppliedSalesOrderDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedSalesOrderItemDiscounts
    /// </summary>
    IAppliedSalesOrderItemDiscountWorkflow AppliedSalesOrderItemDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedSalesQuoteDiscounts
    /// </summary>
    IAppliedSalesQuoteDiscountWorkflow AppliedSalesQuoteDiscounts { get; }
    
    /// <summary>
    /// Workflow for AppliedSalesQuoteItemDiscounts
    /// </summary>
    IAppliedSalesQuoteItemDiscountWorkflow AppliedSalesQuoteItemDiscounts { get; }

    /// <summary>
    /// Workflow for Discounts
    /// </summary>
    IDiscountWorkflow Discounts { get; }

    /// <summary>
    /// Workflow for DiscountCategories
    /// </summary>
    IDiscountCategoryWorkflow DiscountCategories { get; }
    
    /// <summary>
    /// Workflow for DiscountCodes
    /// </summary>
    IDiscountCodeWorkflow DiscountCodes { get; }
    
    /// <summary>
    /// Workflow for DiscountProducts
    /// </summary>
    IDiscountProductWorkflow DiscountProducts { get; }
    
    /// <summary>
    /// Workflow for DiscountProductTypes
    /// </summary>
    IDiscountProductTypeWorkflow DiscountProductTypes { get; }
    
    /// <summary>
    /// Workflow for Addresses
    /// </summary>
    IAddressWorkflow Addresses { get; }
    
    /// <summary>
    /// Workflow for Countries
    /// </summary>
    ICountryWorkflow Countries { get; }
    
    /// <summary>
    /// Workflow for Districts
    /// </summary>
    IDistrictWorkflow Districts { get; }
    
    /// <summary>
    /// Workflow for InterRegions
    /// </summary>
    IInterRegionWorkflow InterRegions { get; }
    
    /// <summary>
    /// Workflow for Regions
    /// </summary>
    IRegionWorkflow Regions { get; }
    
    /// <summary>
    /// Workflow for ZipCodes
    /// </summary>
    IZipCodeWorkflow ZipCodes { get; }

    /// <summary>
    /// Workflow for Inventories
    /// </summary>
    IInventoryWorkflow Inventories { get; }

    /// <summary>
    /// Workflow for InventoryLocations
    /// </summary>
    IInventoryLocationWorkflow InventoryLocations { get; }
    
    /// <summary>
    /// Workflow for InventoryLocationSections
    /// </summary>
    IInventoryLocationSectionWorkflow InventoryLocationSections { get; }

    /// <summary>
    /// Workflow for SalesInvoices
    /// </summary>
    ISalesInvoiceWorkflow SalesInvoices { get; }

    /// <summary>
    /// Workflow for SalesInvoiceAttributes
    /// </summary>
    ISalesInvoiceAttributeWorkflow SalesInvoiceAttributes { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceItems
    /// </summary>
    ISalesInvoiceItemWorkflow SalesInvoiceItems { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceItemAttributes
    /// </summary>
    ISalesInvoiceItemAttributeWorkflow SalesInvoiceItemAttributes { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceItemStatuses
    /// </summary>
    ISalesInvoiceItemStatusWorkflow SalesInvoiceItemStatuses { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceItemVariations
    /// </summary>
    ISalesInvoiceItemVariationWorkflow SalesInvoiceItemVariations { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceStatuses
    /// </summary>
    ISalesInvoiceStatusWorkflow SalesInvoiceStatuses { get; }
    
    /// <summary>
    /// Workflow for SalesInvoiceTypes
    /// </summary>
    ISalesInvoiceTypeWorkflow SalesInvoiceTypes { get; }
    
    /// <summary>
    /// Workflow for SalesOrderSalesInvoices
    /// </summary>
    ISalesOrderSalesInvoiceWorkflow SalesOrderSalesInvoices { get; }
    
    /// <summary>
    /// Workflow for Manufacturers
    /// </summary>
    IManufacturerWorkflow Manufacturers { get; }
    
    /// <summary>
    /// Workflow for ManufacturerProducts
    /// </summary>
    IManufacturerProductWorkflow ManufacturerProducts { get; }
    
    /// <summary>
    /// Workflow for Audios
    /// </summary>
    IAudioWorkflow Audios { get; }

    /// <summary>
    /// Workflow for Documents
    /// </summary>
    IDocumentWorkflow Documents { get; }
    
    /// <summary>
    /// Workflow for Files
    /// </summary>
    IFileWorkflow Files { get; }
    
    /// <summary>
    /// Workflow for FileDatas
    /// </summary>
    IFileDataWorkflow FileDatas { get; }

    /// <summary>
    /// Workflow for Images
    /// </summary>
    IImageWorkflow Images { get; }
    
    /// <summary>
    /// Workflow for Libraries
    /// </summary>
    ILibraryWorkflow Libraries { get; }
    
    /// <summary>
    /// Workflow for LibraryTypes
    /// </summary>
    ILibraryTypeWorkflow LibraryTypes { get; }
    
    /// <summary>
    /// Workflow for Videos
    /// </summary>
    IVideoWorkflow Videos { get; }

    /// <summary>
    /// Workflow for EmailQueues
    /// </summary>
    IEmailQueueWorkflow EmailQueues { get; }
    
    /// <summary>
    /// Workflow for EmailStatuses
    /// </summary>
    IEmailStatusWorkflow EmailStatuses { get; }
    
    /// <summary>
    /// Workflow for EmailTemplates
    /// </summary>
    IEmailTemplateWorkflow EmailTemplates { get; }
    
    /// <summary>
    /// Workflow for EmailTypes
    /// </summary>
    IEmailTypeWorkflow EmailTypes { get; }
    
    /// <summary>
    /// Workflow for Notifications
    /// </summary>
    INotificationWorkflow Notifications { get; }
    
    /// <summary>
    /// Workflow for NotificationActions
    /// </summary>
    INotificationActionWorkflow NotificationActions { get; }
    
    /// <summary>
    /// Workflow for NotificationMessages
    /// </summary>
    INotificationMessageWorkflow NotificationMessages { get; }

    /// <summary>
    /// Workflow for SalesOrders
    /// </summary>
    ISalesOrderWorkflow SalesOrders { get; }

    /// <summary>
    /// Workflow for SalesOrderAttributes
    /// </summary>
    ISalesOrderAttributeWorkflow SalesOrderAttributes { get; }
    
    /// <summary>
    /// Workflow for SalesOrderItems
    /// </summary>
    ISalesOrderItemWorkflow SalesOrderItems { get; }
    
    /// <summary>
    /// Workflow for SalesOrderItemAttributes
    /// </summary>
    ISalesOrderItemAttributeWorkflow SalesOrderItemAttributes { get; }
    
    /// <summary>
    /// Workflow for SalesOrderItemStatuses
    /// </summary>
    ISalesOrderItemStatusWorkflow SalesOrderItemStatuses { get; }
    
    /// <summary>
    /// Workflow for SalesOrderItemVariations
    /// </summary>
    ISalesOrderItemVariationWorkflow SalesOrderItemVariations { get; }
    
    /// <summary>
    /// Workflow for SalesOrderStatuses
    /// </summary>
    ISalesOrderStatusWorkflow SalesOrderStatuses { get; }
    
    /// <summary>
    /// Workflow for SalesOrderTypes
    /// </summary>
    ISalesOrderTypeWorkflow SalesOrderTypes { get; }

    /// <summary>
    /// Workflow for PatientCases
    /// </summary>
    IPatientCaseWorkflow PatientCases { get; }

    /// <summary>
    /// Workflow for PatientCaseAttributes
    /// </summary>
    IPatientCaseAttributeWorkflow PatientCaseAttributes { get; }

    /// <summary>
    /// Workflow for PatientCaseItems
    /// </summary>
    IPatientCaseItemWorkflow PatientCaseItems { get; }

    /// <summary>
    /// Workflow for PatientCaseItemAttributes
    /// </summary>
    IPatientCaseItemAttributeWorkflow PatientCaseItemAttributes { get; }

    /// <summary>
    /// Workflow for PatientCaseItemStatuses
    /// </summary>
    IPatientCaseItemStatusWorkflow PatientCaseItemStatuses { get; }

    /// <summary>
    /// Workflow for PatientCaseItemVariations
    /// </summary>
    IPatientCaseItemVariationWorkflow PatientCaseItemVariations { get; }

    /// <summary>
    /// Workflow for PatientCaseStatuses
    /// </summary>
    IPatientCaseStatusWorkflow PatientCaseStatuses { get; }

    /// <summary>
    /// Workflow for PatientCaseTypes
    /// </summary>
    IPatientCaseTypeWorkflow PatientCaseTypes { get; }

    /// <summary>
    /// Workflow for Payments
    /// </summary>
    IPaymentWorkflow Payments { get; }

    /// <summary>
    /// Workflow for PaymentMethods
    /// </summary>
    IPaymentMethodWorkflow PaymentMethods { get; }

    /// <summary>
    /// Workflow for PaymentStatuses
    /// </summary>
    IPaymentStatusWorkflow PaymentStatuses { get; }

    /// <summary>
    /// Workflow for PaymentTypes
    /// </summary>
    IPaymentTypeWorkflow PaymentTypes { get; }

    /// <summary>
    /// Workflow for SalesOrderPayments
    /// </summary>
    ISalesOrderPaymentWorkflow SalesOrderPayments { get; }

    /// <summary>
    /// Workflow for Subscriptions
    /// </summary>
    ISubscriptionWorkflow Subscriptions { get; }

    /// <summary>
    /// Workflow for SubscriptionHistories
    /// </summary>
    ISubscriptionHistoryWorkflow SubscriptionHistories { get; }

    /// <summary>
    /// Workflow for SubscriptionPaymentTypes
    /// </summary>
    ISubscriptionPaymentTypeWorkflow SubscriptionPaymentTypes { get; }

    /// <summary>
    /// Workflow for SubscriptionStatuses
    /// </summary>
    ISubscriptionStatusWorkflow SubscriptionStatuses { get; }

    /// <summary>
    /// Workflow for SubscriptionTypes
    /// </summary>
    ISubscriptionTypeWorkflow SubscriptionTypes { get; }

    /// <summary>
    /// Workflow for Wallets
    /// </summary>
    IWalletWorkflow Wallets { get; }

    /// <summary>
    /// Workflow for PricePoints
    /// </summary>
    IPricePointWorkflow PricePoints { get; }
    
    /// <summary>
    /// Workflow for PriceRoundings
    /// </summary>
    IPriceRoundingWorkflow PriceRoundings { get; }

    /// <summary>
    /// Workflow for Products
    /// </summary>
    IProductWorkflow Products { get; }
    
    /// <summary>
    /// Workflow for ProductAssociations
    /// </summary>
    IProductAssociationWorkflow ProductAssociations { get; }
    
    /// <summary>
    /// Workflow for ProductAssociationAttributes
    /// </summary>
    IProductAssociationAttributeWorkflow ProductAssociationAttributes { get; }
    
    /// <summary>
    /// Workflow for ProductAssociationTypes
    /// </summary>
    IProductAssociationTypeWorkflow ProductAssociationTypes { get; }
    
    /// <summary>
    /// Workflow for ProductAttributes
    /// </summary>
    IProductAttributeWorkflow ProductAttributes { get; }
    
    /// <summary>
    /// Workflow for ProductAttributeFilterValues
    /// </summary>
    IProductAttributeFilterValueWorkflow ProductAttributeFilterValues { get; }
    
    /// <summary>
    /// Workflow for ProductCategories
    /// </summary>
    IProductCategoryWorkflow ProductCategories { get; }
    
    /// <summary>
    /// Workflow for ProductCategoryAttributes
    /// </summary>
    IProductCategoryAttributeWorkflow ProductCategoryAttributes { get; }

    /// <summary>
    /// Workflow for ProductFiles
    /// </summary>
    IProductFileWorkflow ProductFiles { get; }

    /// <summary>
    /// Workflow for ProductImages
    /// </summary>
    IProductImageWorkflow ProductImages { get; }

    /// <summary>
    /// Workflow for ProductInventoryLocationSections
    /// </summary>
    IProductInventoryLocationSectionWorkflow ProductInventoryLocationSections { get; }
    
    /// <summary>
    /// Workflow for ProductPricePoints
    /// </summary>
    IProductPricePointWorkflow ProductPricePoints { get; }
    
    /// <summary>
    /// Workflow for ProductTypes
    /// </summary>
    IProductTypeWorkflow ProductTypes { get; }
    
    /// <summary>
    /// Workflow for RecallNotices
    /// </summary>
    IRecallNoticeWorkflow RecallNotices { get; }

    /// <summary>
    /// Workflow for RecallNoticeProducts
    /// </summary>
    IRecallNoticeProductWorkflow RecallNoticeProducts { get; }
    
    /// <summary>
    /// Workflow for FreeOnBoards
    /// </summary>
    IFreeOnBoardWorkflow FreeOnBoards { get; }

    /// <summary>
    /// Workflow for PurchaseOrders
    /// </summary>
    IPurchaseOrderWorkflow PurchaseOrders { get; }

    /// <summary>
    /// Workflow for PurchaseOrderAttributes
    /// </summary>
    IPurchaseOrderAttributeWorkflow PurchaseOrderAttributes { get; }

    /// <summary>
    /// Workflow for PurchaseOrderItems
    /// </summary>
    IPurchaseOrderItemWorkflow PurchaseOrderItems { get; }

    /// <summary>
    /// Workflow for PurchaseOrderItemAttributes
    /// </summary>
    IPurchaseOrderItemAttributeWorkflow PurchaseOrderItemAttributes { get; }

    /// <summary>
    /// Workflow for PurchaseOrderItemStatuses
    /// </summary>
    IPurchaseOrderItemStatusWorkflow PurchaseOrderItemStatuses { get; }

    /// <summary>
    /// Workflow for PurchaseOrderItemVariations
    /// </summary>
    IPurchaseOrderItemVariationWorkflow PurchaseOrderItemVariations { get; }

    /// <summary>
    /// Workflow for PurchaseOrderStatuses
    /// </summary>
    IPurchaseOrderStatusWorkflow PurchaseOrderStatuses { get; }

    /// <summary>
    /// Workflow for PurchaseOrderTypes
    /// </summary>
    IPurchaseOrderTypeWorkflow PurchaseOrderTypes { get; }
    
    /// <summary>
    /// Workflow for SalesOrderPurchaseOrders
    /// </summary>
    ISalesOrderPurchaseOrderWorkflow SalesOrderPurchaseOrders { get; }

    /// <summary>
    /// Workflow for SalesQuotes
    /// </summary>
    ISalesQuoteWorkflow SalesQuotes { get; }

    /// <summary>
    /// Workflow for SalesQuoteAttributes
    /// </summary>
    ISalesQuoteAttributeWorkflow SalesQuoteAttributes { get; }

    /// <summary>
    /// Workflow for SalesQuoteItems
    /// </summary>
    ISalesQuoteItemWorkflow SalesQuoteItems { get; }

    /// <summary>
    /// Workflow for SalesQuoteItemAttributes
    /// </summary>
    ISalesQuoteItemAttributeWorkflow SalesQuoteItemAttributes { get; }

    /// <summary>
    /// Workflow for SalesQuoteItemStatuses
    /// </summary>
    ISalesQuoteItemStatusWorkflow SalesQuoteItemStatuses { get; }

    /// <summary>
    /// Workflow for SalesQuoteItemVariations
    /// </summary>
    ISalesQuoteItemVariationWorkflow SalesQuoteItemVariations { get; }

    /// <summary>
    /// Workflow for SalesQuoteSalesOrders
    /// </summary>
    ISalesQuoteSalesOrderWorkflow SalesQuoteSalesOrders { get; }

    /// <summary>
    /// Workflow for SalesQuoteStatuses
    /// </summary>
    ISalesQuoteStatusWorkflow SalesQuoteStatuses { get; }

    /// <summary>
    /// Workflow for SalesQuoteTypes
    /// </summary>
    ISalesQuoteTypeWorkflow SalesQuoteTypes { get; }

    /// <summary>
    /// Workflow for Reports
    /// </summary>
    IReportWorkflow Reports { get; }

    /// <summary>
    /// Workflow for ReportTypes
    /// </summary>
    IReportTypeWorkflow ReportTypes { get; }

    /// <summary>
    /// Workflow for AccountReviews
    /// </summary>
    IAccountReviewWorkflow AccountReviews { get; }

    /// <summary>
    /// Workflow for CategoryReviews
    /// </summary>
    ICategoryReviewWorkflow CategoryReviews { get; }

    /// <summary>
    /// Workflow for ProductReviews
    /// </summary>
    IProductReviewWorkflow ProductReviews { get; }

    /// <summary>
    /// Workflow for Reviews
    /// </summary>
    IReviewWorkflow Reviews { get; }

    /// <summary>
    /// Workflow for ReviewTypes
    /// </summary>
    IReviewTypeWorkflow ReviewTypes { get; }

    /// <summary>
    /// Workflow for UserReviews
    /// </summary>
    IUserReviewWorkflow UserReviews { get; }

    /// <summary>
    /// Workflow for CarrierInvoices
    /// </summary>
    ICarrierInvoiceWorkflow CarrierInvoices { get; }

    /// <summary>
    /// Workflow for CarrierOrigins
    /// </summary>
    ICarrierOriginWorkflow CarrierOrigins { get; }

    /// <summary>
    /// Workflow for Packages
    /// </summary>
    IPackageWorkflow Packages { get; }

    /// <summary>
    /// Workflow for SalesOrderItemShipments
    /// </summary>
    ISalesOrderItemShipmentWorkflow SalesOrderItemShipments { get; }

    /// <summary>
    /// Workflow for ShipCarriers
    /// </summary>
    IShipCarrierWorkflow ShipCarriers { get; }

    /// <summary>
    /// Workflow for ShipCarrierMethods
    /// </summary>
    IShipCarrierMethodWorkflow ShipCarrierMethods { get; }

    /// <summary>
    /// Workflow for Shipments
    /// </summary>
    IShipmentWorkflow Shipments { get; }
    
    /// <summary>
    /// Workflow for ShipmentEvents
    /// </summary>
    IShipmentEventWorkflow ShipmentEvents { get; }

    /// <summary>
    /// Workflow for ShipmentStatuses
    /// </summary>
    IShipmentStatusWorkflow ShipmentStatuses { get; }

    /// <summary>
    /// Workflow for ShipmentTypes
    /// </summary>
    IShipmentTypeWorkflow ShipmentTypes { get; }

    /// <summary>
    /// Workflow for ShipOptions
    /// </summary>
    IShipOptionWorkflow ShipOptions { get; }

    /// <summary>
    /// Workflow for UPSEndOfDays
    /// </summary>
    IUPSEndOfDayWorkflow UPSEndOfDays { get; }

    /// <summary>
    /// Workflow for Carts
    /// </summary>
    ICartWorkflow Carts { get; }

    /// <summary>
    /// Workflow for CartAttributes
    /// </summary>
    ICartAttributeWorkflow CartAttributes { get; }

    /// <summary>
    /// Workflow for CartItems
    /// </summary>
    ICartItemWorkflow CartItems { get; }

    /// <summary>
    /// Workflow for CartItemAttributes
    /// </summary>
    ICartItemAttributeWorkflow CartItemAttributes { get; }

    /// <summary>
    /// Workflow for CartItemStatuses
    /// </summary>
    ICartItemStatusWorkflow CartItemStatuses { get; }

    /// <summary>
    /// Workflow for CartItemVariations
    /// </summary>
    ICartItemVariationWorkflow CartItemVariations { get; }

    /// <summary>
    /// Workflow for CartStatuses
    /// </summary>
    ICartStatusWorkflow CartStatuses { get; }

    /// <summary>
    /// Workflow for CartTypes
    /// </summary>
    ICartTypeWorkflow CartTypes { get; }

    /// <summary>
    /// Workflow for Checkouts
    /// </summary>
    ICheckoutWorkflow Checkouts { get; }

    /// <summary>
    /// Workflow for EventLogs
    /// </summary>
    IEventLogWorkflow EventLogs { get; }

    /// <summary>
    /// Workflow for Notes
    /// </summary>
    INoteWorkflow Notes { get; }
    
    /// <summary>
    /// Workflow for NoteTypes
    /// </summary>
    INoteTypeWorkflow NoteTypes { get; }
    
    /// <summary>
    /// Workflow for Settings
    /// </summary>
    ISettingWorkflow Settings { get; }
    
    /// <summary>
    /// Workflow for SettingTypes
    /// </summary>
    ISettingTypeWorkflow SettingTypes { get; }

    /// <summary>
    /// Workflow for TaxCountries
    /// </summary>
    ITaxCountryWorkflow TaxCountries { get; }

    /// <summary>
    /// Workflow for TaxDistricts
    /// </summary>
    ITaxDistrictWorkflow TaxDistricts { get; }

    /// <summary>
    /// Workflow for TaxRegions
    /// </summary>
    ITaxRegionWorkflow TaxRegions { get; }

    /// <summary>
    /// Workflow for ShipVias
    /// </summary>
    IShipViaWorkflow ShipVias { get; }

    /// <summary>
    /// Workflow for Terms
    /// </summary>
    ITermWorkflow Terms { get; }

    /// <summary>
    /// Workflow for Vendors
    /// </summary>
    IVendorWorkflow Vendors { get; }

    /// <summary>
    /// Workflow for VendorManufacturers
    /// </summary>
    IVendorManufacturerWorkflow VendorManufacturers { get; }

    /// <summary>
    /// Workflow for VendorProducts
    /// </summary>
    IVendorProductWorkflow VendorProducts { get; }
    
    /// <summary>
    /// Workflow for VendorTerms
    /// </summary>
    IVendorTermWorkflow VendorTerms { get; }
  }
}
