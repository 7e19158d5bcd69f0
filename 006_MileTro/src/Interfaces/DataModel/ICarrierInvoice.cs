/*
 * Describes one carrier invoice line as a flat record that adds account, invoice, shipment,
 * sender, receiver and charge fields to the shared IBase columns, with an optional link to a
 * ShipCarrier. Most fields are strings or nullable, so any of them may be absent.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICarrierInvoice : IBase
	{
		string AccountNumber { get; set; }
		string InvoiceNumber { get; set; }
		DateTime? InvoiceDate { get; set; }
		/// <summary>
		/// AmountDue, BilledCharge and IncentiveCredit are nullable decimals, so code that totals
		/// them must treat null apart from zero.
		/// </summary>
		decimal? AmountDue { get; set; }
		string TrackingNumber { get; set; }
		string PickupRecord { get; set; }
		string ReferenceNo1 { get; set; }
		string ReferenceNo2 { get; set; }
		string ReferenceNo3 { get; set; }
		/// <summary>
		/// Weight and Zone are held as text, so they must be parsed before any numeric comparison.
		/// </summary>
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
		/// <summary>
		/// Because ShipCarrierID is nullable, an invoice can exist with no carrier, and then
		/// ShipCarrier has nothing to point at.
		/// </summary>
		int? ShipCarrierID { get; set; }
		ShipCarrier ShipCarrier { get; set; }
	}
}
