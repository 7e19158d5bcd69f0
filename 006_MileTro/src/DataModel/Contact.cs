/*
 * Entity Framework entity for a contact record, mapped to Contacts.Contact. It holds names, up to
 * three phones, faxes, emails and websites each, notification settings and two optional addresses.
 * Purchase orders, sales invoices, orders and quotes each appear here as a billing and a shipping
 * collection, and shipments as an origin and a destination collection; users link to it as well.
 * SampleData builds one contact of the User contact type, with an address and a user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Contact")]
	public class Contact : IContact
	{
		/// <summary>
		/// All eleven collections start empty, so a new contact can be wired to users or documents
		/// before it is saved.
		/// </summary>
		public Contact()
		{
			BillingContactsPurchaseOrders = new HashSet<PurchaseOrder>();
			ShippingContactsPurchaseOrders = new HashSet<PurchaseOrder>();
			BillingContactsSalesInvoices = new HashSet<SalesInvoice>();
			ShippingContactsSalesInvoices = new HashSet<SalesInvoice>();
			BillingContactsSalesOrders = new HashSet<SalesOrder>();
			ShippingContactsSalesOrders = new HashSet<SalesOrder>();
			BillingContactsSalesQuotes = new HashSet<SalesQuote>();
			ShippingContactsSalesQuotes = new HashSet<SalesQuote>();
			OriginContactsShipments = new HashSet<Shipment>();
			DestinationContactsShipments = new HashSet<Shipment>();
			Users = new HashSet<User>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// TypeID is nullable, so a contact can exist without a type. SampleData looks its type up
		/// by the name User.
		/// </summary>
		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		public virtual ContactType Type { get; set; }

		[StringIsUnicode(false)]
		public string FirstName { get; set; }

		[StringIsUnicode(false)]
		public string MiddleName { get; set; }

		[StringIsUnicode(false)]
		public string LastName { get; set; }

		[StringIsUnicode(false)]
		public string FullName { get; set; }

		[StringIsUnicode(false)]
		public string Title { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Phone1 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Phone2 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Phone3 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Fax1 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Fax2 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string Fax3 { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		public string Email1 { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		public string Email2 { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		public string Email3 { get; set; }

		[StringIsUnicode(false)]
		public string Website1 { get; set; }

		[StringIsUnicode(false)]
		public string Website2 { get; set; }

		[StringIsUnicode(false)]
		public string Website3 { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string NotificationPhone { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		public string NotificationEmail { get; set; }

		public bool NotificationViaEmail { get; set; }

		public bool NotificationViaSMSPhone { get; set; }

		/// <summary>
		/// Without a Column attribute, this date maps to a plain datetime column, unlike the
		/// smalldatetime created and updated dates.
		/// </summary>
		public DateTime? DateOfBirth { get; set; }

		public bool Gender { get; set; }

		public bool SamesAsBilling { get; set; }

		/// <summary>
		/// Address and ShippingAddress are separate optional keys into the same Address table. They
		/// can point at one row, at two different rows, or at nothing.
		/// </summary>
		[ForeignKey("Address")]
		public int? AddressID { get; set; }
		[ForceMapLite]
		public virtual Address Address { get; set; }

		[ForeignKey("ShippingAddress")]
		public int? ShippingAddressID { get; set; }
		[ForceMapLite]
		public virtual Address ShippingAddress { get; set; }

		public virtual ICollection<PurchaseOrder> BillingContactsPurchaseOrders { get; set; }

		public virtual ICollection<PurchaseOrder> ShippingContactsPurchaseOrders { get; set; }

		public virtual ICollection<SalesInvoice> BillingContactsSalesInvoices { get; set; }

		public virtual ICollection<SalesInvoice> ShippingContactsSalesInvoices { get; set; }

		public virtual ICollection<SalesOrder> BillingContactsSalesOrders { get; set; }

		public virtual ICollection<SalesOrder> ShippingContactsSalesOrders { get; set; }

		public virtual ICollection<SalesQuote> BillingContactsSalesQuotes { get; set; }

		public virtual ICollection<SalesQuote> ShippingContactsSalesQuotes { get; set; }

		public virtual ICollection<Shipment> OriginContactsShipments { get; set; }

		public virtual ICollection<Shipment> DestinationContactsShipments { get; set; }

		/// <summary>
		/// SampleData adds its user with Contact set to the sample contact, which places that user
		/// in this collection.
		/// </summary>
		public virtual ICollection<User> Users { get; set; }
	}
}
