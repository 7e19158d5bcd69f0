/*
 * Serves lookup tables (statuses, types and similar) to the DalrafenConnect client as plain lists
 * instead of paged result objects. Each handler hands its request and the matching workflow to one
 * shared static helper. The helper runs the workflow search in listing mode. The handler then
 * casts the returned interface models to the concrete model type its response declares. Page and
 * item totals from the search are dropped, so callers get the rows and nothing else.
 */
namespace MileTro.Framework
{
	using System.Collections.Generic;
	using System.Linq;
	using MileTro.Interfaces.Workflow;
	using MileTro.Models;
	using MileTro.Framework.Accounts;
	using MileTro.Framework.Attributes;
	using MileTro.Framework.Categories;
	using MileTro.Framework.Contacts;
	using MileTro.Framework.Devices;
	using MileTro.Framework.Invoicing;
	using MileTro.Framework.Media;
	using MileTro.Framework.Messaging;
	using MileTro.Framework.Ordering;
	using MileTro.Framework.Patients;
	using MileTro.Framework.Payments;
	using MileTro.Framework.Pricing;
	using MileTro.Framework.Products;
	using MileTro.Framework.Purchasing;
	using MileTro.Framework.Quoting;
	using MileTro.Framework.Reporting;
	using MileTro.Framework.Reviews;
	using MileTro.Framework.Shipping;
	using MileTro.Framework.Shopping;
	using MileTro.Framework.Structure;

	/// <summary>
	/// The "ForConnect" requests of the reference tables: the search as a listing, for the DalrafenConnect user.
	/// </summary>
	public class ForConnectService : MileTroServiceBase
	{
		/// <summary>
		/// Calls the workflow's Search with asListing set to true and returns its list directly.
		/// The TIModel constraint to IBaseModel lets one generic method serve every workflow of
		/// this shape. Any paging set on the request is still passed through to Search unchanged.
		/// </summary>
		private static List<TIModel> ForConnect<TIModel, TISearchModel>(IWorkflowBaseHasGet<TIModel, TISearchModel> workflow, TISearchModel request)
			where TIModel : Interfaces.Models.IBaseModel
		{
			// These two receive Search's total page and item counts only because the out
			// parameters are required; nothing reads them afterwards.
			int totalPages;
			int totalCount;
			return workflow.Search(request, true, out totalPages, out totalCount);
		}

		/// <summary>
		/// Every handler here follows one pattern: the request type picks the overload, the
		/// workflow names the table, and Cast&lt;T&gt; turns the interface models into the declared
		/// return type. Cast throws InvalidCastException during ToList if an element is not that
		/// concrete class, so each cast target has to match what its workflow actually produces.
		/// </summary>
		public List<StatusModel> Any(GetAccountStatusesForConnect request) => ForConnect(Workflows.AccountStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetAccountTypesForConnect request) => ForConnect(Workflows.AccountTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetAccountUserStatusesForConnect request) => ForConnect(Workflows.AccountUserStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetAccountUserTypesForConnect request) => ForConnect(Workflows.AccountUserTypes, request).Cast<TypeModel>().ToList();
		public List<TypeModel> Any(GetAttributeTypesForConnect request) => ForConnect(Workflows.AttributeTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetCartItemStatusesForConnect request) => ForConnect(Workflows.CartItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetCartStatusesForConnect request) => ForConnect(Workflows.CartStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetCartTypesForConnect request) => ForConnect(Workflows.CartTypes, request).Cast<TypeModel>().ToList();
		/// <summary>
		/// Category types, contact methods, customer priorities, device reading types, note types,
		/// price points, report types and user types use their own model classes. The other tables
		/// share TypeModel or StatusModel, so changing one of these return types also requires the
		/// workflow to yield that class.
		/// </summary>
		public List<CategoryTypeModel> Any(GetCategoryTypesForConnect request) => ForConnect(Workflows.CategoryTypes, request).Cast<CategoryTypeModel>().ToList();
		public List<ContactMethodModel> Any(GetContactMethodsForConnect request) => ForConnect(Workflows.ContactMethods, request).Cast<ContactMethodModel>().ToList();
		public List<TypeModel> Any(GetContactTypesForConnect request) => ForConnect(Workflows.ContactTypes, request).Cast<TypeModel>().ToList();
		public List<CustomerPriorityModel> Any(GetCustomerPrioritiesForConnect request) => ForConnect(Workflows.CustomerPriorities, request).Cast<CustomerPriorityModel>().ToList();
		public List<DeviceReadingTypeModel> Any(GetDeviceReadingTypesForConnect request) => ForConnect(Workflows.DeviceReadingTypes, request).Cast<DeviceReadingTypeModel>().ToList();
		public List<TypeModel> Any(GetDeviceTypesForConnect request) => ForConnect(Workflows.DeviceTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetEmailStatusesForConnect request) => ForConnect(Workflows.EmailStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetEmailTypesForConnect request) => ForConnect(Workflows.EmailTypes, request).Cast<TypeModel>().ToList();
		/// <summary>
		/// This is the same LibraryTypes workflow that LibraryTypeService searches, but here the
		/// listing flag is forced on and no paging metadata is returned.
		/// </summary>
		public List<TypeModel> Any(GetLibraryTypesForConnect request) => ForConnect(Workflows.LibraryTypes, request).Cast<TypeModel>().ToList();
		public List<NoteTypeModel> Any(GetNoteTypesForConnect request) => ForConnect(Workflows.NoteTypes, request).Cast<NoteTypeModel>().ToList();
		/// <summary>
		/// Patient case item statuses, case statuses and case types are three separate workflows.
		/// Each needs its own request type because ServiceStack picks the Any overload by request
		/// type alone.
		/// </summary>
		public List<StatusModel> Any(GetPatientCaseItemStatusesForConnect request) => ForConnect(Workflows.PatientCaseItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetPatientCaseStatusesForConnect request) => ForConnect(Workflows.PatientCaseStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetPatientCaseTypesForConnect request) => ForConnect(Workflows.PatientCaseTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetPaymentStatusesForConnect request) => ForConnect(Workflows.PaymentStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetPaymentTypesForConnect request) => ForConnect(Workflows.PaymentTypes, request).Cast<TypeModel>().ToList();
		public List<PricePointModel> Any(GetPricePointsForConnect request) => ForConnect(Workflows.PricePoints, request).Cast<PricePointModel>().ToList();
		public List<TypeModel> Any(GetProductAssociationTypesForConnect request) => ForConnect(Workflows.ProductAssociationTypes, request).Cast<TypeModel>().ToList();
		public List<TypeModel> Any(GetProductTypesForConnect request) => ForConnect(Workflows.ProductTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetPurchaseOrderItemStatusesForConnect request) => ForConnect(Workflows.PurchaseOrderItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetPurchaseOrderStatusesForConnect request) => ForConnect(Workflows.PurchaseOrderStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetPurchaseOrderTypesForConnect request) => ForConnect(Workflows.PurchaseOrderTypes, request).Cast<TypeModel>().ToList();
		public List<ReportTypeModel> Any(GetReportTypesForConnect request) => ForConnect(Workflows.ReportTypes, request).Cast<ReportTypeModel>().ToList();
		public List<TypeModel> Any(GetReviewTypesForConnect request) => ForConnect(Workflows.ReviewTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetSalesInvoiceItemStatusesForConnect request) => ForConnect(Workflows.SalesInvoiceItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetSalesInvoiceStatusesForConnect request) => ForConnect(Workflows.SalesInvoiceStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetSalesInvoiceTypesForConnect request) => ForConnect(Workflows.SalesInvoiceTypes, request).Cast<TypeModel>().ToList();
		/// <summary>
		/// Item statuses and header statuses are separate workflows here too, so adding a new
		/// item-level table means adding a new request type and handler.
		/// </summary>
		public List<StatusModel> Any(GetSalesOrderItemStatusesForConnect request) => ForConnect(Workflows.SalesOrderItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetSalesOrderStatusesForConnect request) => ForConnect(Workflows.SalesOrderStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetSalesOrderTypesForConnect request) => ForConnect(Workflows.SalesOrderTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetSalesQuoteItemStatusesForConnect request) => ForConnect(Workflows.SalesQuoteItemStatuses, request).Cast<StatusModel>().ToList();
		public List<StatusModel> Any(GetSalesQuoteStatusesForConnect request) => ForConnect(Workflows.SalesQuoteStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetSalesQuoteTypesForConnect request) => ForConnect(Workflows.SalesQuoteTypes, request).Cast<TypeModel>().ToList();
		public List<TypeModel> Any(GetSettingTypesForConnect request) => ForConnect(Workflows.SettingTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetShipmentStatusesForConnect request) => ForConnect(Workflows.ShipmentStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetShipmentTypesForConnect request) => ForConnect(Workflows.ShipmentTypes, request).Cast<TypeModel>().ToList();
		/// <summary>
		/// Subscription payment types come from their own workflow, separate from the PaymentTypes
		/// one above, even though both cast to TypeModel.
		/// </summary>
		public List<TypeModel> Any(GetSubscriptionPaymentTypesForConnect request) => ForConnect(Workflows.SubscriptionPaymentTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetSubscriptionStatusesForConnect request) => ForConnect(Workflows.SubscriptionStatuses, request).Cast<StatusModel>().ToList();
		public List<TypeModel> Any(GetSubscriptionTypesForConnect request) => ForConnect(Workflows.SubscriptionTypes, request).Cast<TypeModel>().ToList();
		public List<StatusModel> Any(GetUserStatusesForConnect request) => ForConnect(Workflows.UserStatuses, request).Cast<StatusModel>().ToList();
		/// <summary>
		/// UserTypes returns UserTypeModel, while UserStatuses just above uses the shared
		/// StatusModel. The Cast target follows the model class, not the shape of the table name.
		/// </summary>
		public List<UserTypeModel> Any(GetUserTypesForConnect request) => ForConnect(Workflows.UserTypes, request).Cast<UserTypeModel>().ToList();
	}
}
