/*
 * Adds the lookup rows (types and statuses) that the workflows and services look up by name, all
 * stamped with one fixed created date. Each step adds rows only if its table is empty. Populate
 * calls the steps in order and saves once at the end.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel.DataSets
{
	/// <summary>
	/// Defines the <see cref="DefaultData" />
	/// </summary>
	public class DefaultData
	{
		private readonly MileTroEntities context;
		private DateTime createdDate;

		public DefaultData(MileTroEntities context)
		{
			this.context = context;
		}

		/// <summary>
		/// Adds one active row per name, with the name as both Name and CustomKey, unless the table has rows.
		/// </summary>
		private void Add<T>(IDbSet<T> set, params string[] names) where T : class, INameableBase, new()
		{
			if (set.Any()) return;
			foreach (var name in names)
				set.Add(new T { Active = true, CustomKey = name, Name = name, CreatedDate = createdDate });
		}

		public void Populate()
		{
			createdDate = new DateTime(2016, 01, 01);
			// Ordered as the Core enums UserStatus, UserType and ContactType, so the IDs match them.
			Add(context.UserStatuses, "Registered", "EmailSent", "EmailVerified");
			Add(context.UserTypes, "Customer", "Affiliate", "Administrator", "NoAccess", "Patient", "Healthcare Provider", "Support Team");
			Add(context.ContactTypes, "User", "Billing", "Shipping", "Account");
			Add(context.AccountTypes, "Standard");
			Add(context.AccountStatuses, "Active");
			Add(context.AccountUserTypes, "Patient", "Healthcare Provider", "Support Team");
			Add(context.AccountUserStatuses, "Pending", "Active", "Disabled");
			// IDs 1-18 as the attribute workflows (010) write them; 6, 8, 9 and 13 are not written there and only hold their places.
			Add(context.AttributeTypes, "General", "SalesOrder", "Cart", "Product", "Category", "Reserved 6", "Account", "Reserved 8", "Reserved 9",
				"SalesQuote", "SalesInvoice", "PurchaseOrder", "Reserved 13", "User", "ProductAssociation", "ProductCategory", "CompanyProduct", "CompanyCategory");
			// IDs that 010 names in Enumerations.cs: CartStatuses, CategoryTypeEnum, LibraryTypeEnum.
			Add(context.CartStatuses, "Pending");
			Add(context.CartTypes, "Cart"); // the type CartWorkflow.Get looks up
			Add(context.CartItemStatuses, "Cart", "Reserved 2", "Ordered"); // IDs 1 and 3 as PurchaseOrderWorkflow reads and writes them
			Add(context.CategoryTypes, "Normal");
			Add(context.LibraryTypes, "Image", "CategoryImage");
			Add(context.NoteTypes, "General", "Synchronization", "Special Instructions"); // IDs 2 and 3 as AccountWorkflow and SalesOrderWorkflow write them
			Add(context.ProductTypes, "Kit");
			Add(context.DeviceTypes, "GlucoseMeter");
			Add(context.DeviceReadingTypes, "BeforeMeal", "AfterMeal");
			Add(context.EmailTypes, "General");
			Add(context.EmailStatuses, "Unprocessed", "Processing", "Processed");
			// The template EmailQueueWorkflow falls back to; Subject and Body are required.
			if (!context.EmailTemplates.Any())
				context.EmailTemplates.Add(new EmailTemplate { Active = true, CustomKey = "General", Name = "General", Subject = "{{Subject}}", Body = "{{Body}}", CreatedDate = createdDate });
			Add(context.SalesOrderTypes, "Web", "Sales Order Child");
			Add(context.SalesOrderStatuses, "new", "Submitted");
			Add(context.SalesOrderItemStatuses, "Processing", "Completed", "Split Off", "Back Ordered"); // the statuses the sales-order split reads
			Add(context.SalesInvoiceStatuses, "Unpaid");
			Add(context.PatientCaseItemStatuses, "Processing");
			context.SaveChanges();
		}
	}
}
