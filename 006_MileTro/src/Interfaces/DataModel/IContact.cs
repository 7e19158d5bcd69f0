/*
 * Describes a contact record on IBase with an optional ContactType, name parts, three numbered
 * slots each for phone, fax, email and website, notification settings, and links to a main and a
 * shipping Address. The collections at the end hold purchase orders, sales invoices, orders,
 * quotes and shipments that refer to this contact, split by role: billing or shipping, origin or
 * destination.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IContact : IBase, IHaveANullableTypeBase<ContactType>
	{
		string FirstName { get; set; }
		string MiddleName { get; set; }
		string LastName { get; set; }
		string FullName { get; set; }
		string Title { get; set; }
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
		string NotificationPhone { get; set; }
		string NotificationEmail { get; set; }
		bool NotificationViaEmail { get; set; }
		bool NotificationViaSMSPhone { get; set; }
		DateTime? DateOfBirth { get; set; }
		/// <summary>
		/// Gender is a bool, so it holds exactly two values and cannot be left unset.
		/// </summary>
		bool Gender { get; set; }
		bool SamesAsBilling { get; set; }
		/// <summary>
		/// AddressID and ShippingAddressID are both nullable, so a contact can exist with neither
		/// address set.
		/// </summary>
		int? AddressID { get; set; }
		Address Address { get; set; }
		int? ShippingAddressID { get; set; }
		Address ShippingAddress { get; set; }
		ICollection<PurchaseOrder> BillingContactsPurchaseOrders { get; set; }
		ICollection<PurchaseOrder> ShippingContactsPurchaseOrders { get; set; }
		ICollection<SalesInvoice> BillingContactsSalesInvoices { get; set; }
		ICollection<SalesInvoice> ShippingContactsSalesInvoices { get; set; }
		ICollection<SalesOrder> BillingContactsSalesOrders { get; set; }
		ICollection<SalesOrder> ShippingContactsSalesOrders { get; set; }
		ICollection<SalesQuote> BillingContactsSalesQuotes { get; set; }
		ICollection<SalesQuote> ShippingContactsSalesQuotes { get; set; }
		ICollection<Shipment> OriginContactsShipments { get; set; }
		ICollection<Shipment> DestinationContactsShipments { get; set; }
	}
}
