/*
 * Describes a sales invoice or quote as a sales collection with its own status, type, items,
 * discounts and attributes. It adds notes, a balance due, an optional ship option and links to
 * sales orders.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// A list of products or services that a customer (or other external entity) is to pay in the case of sales quotes (not yet authorized) and sales invoices (authorized).
	/// </summary>
	public interface ISalesInvoice
		: ISalesCollectionBase
			<
				SalesInvoiceStatus,
				SalesInvoiceType,
				SalesInvoiceItem,
				AppliedSalesInvoiceDiscount,
				SalesInvoiceAttribute
			>,
			IHaveNotesBase
	{
		decimal? BalanceDue { get; set; }

		// Single related record
		int? ShipOptionID { get; set; }
		[XmlIgnore]
		ShipOption ShipOption { get; set; }

		// Multiple related collections
		[XmlIgnore]
		ICollection<SalesOrderSalesInvoice> AssociatedSalesOrders { get; set; }
	}
}
