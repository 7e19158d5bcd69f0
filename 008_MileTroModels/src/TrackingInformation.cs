/*
 * Holds carrier-side shipping records. CarrierInvoiceModel mirrors one invoice line with sender,
 * receiver and charge details, and CarrierOriginModel stores the latest tracking state and
 * subscription event data for a shipment. Both link to a carrier through a nullable ShipCarrierID
 * plus a ShipCarrier object, exposed under the interface type by an explicit member that casts on
 * assignment. Most carrier values are kept as text, so nothing here parses, converts or validates
 * them.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
	public class CarrierInvoiceModel : BaseModel, ICarrierInvoiceModel
	{
		public string AccountNumber { get; set; }
		public string InvoiceNumber { get; set; }
		public DateTime? InvoiceDate { get; set; }
		/// <summary>
		/// Money fields are nullable decimals, so a missing amount stays null instead of reading as
		/// zero.
		/// </summary>
		public decimal? AmountDue { get; set; }
		public string TrackingNumber { get; set; }
		public string PickupRecord { get; set; }
		public string ReferenceNo1 { get; set; }
		public string ReferenceNo2 { get; set; }
		public string ReferenceNo3 { get; set; }
		/// <summary>
		/// Weight is kept as text, so no unit or numeric value is derived here.
		/// </summary>
		public string Weight { get; set; }
		public string Zone { get; set; }
		public string ServiceLevel { get; set; }
		public DateTime? PickupDate { get; set; }
		public string SenderName { get; set; }
		public string SenderCompanyName { get; set; }
		public string SenderStreet { get; set; }
		public string SenderCity { get; set; }
		public string SenderState { get; set; }
		public string SenderZipCode  { get; set; }
		public string ReceiverName { get; set; }
		public string ReceiverCompanyName { get; set; }
		public string ReceiverStreet { get; set; }
		public string ReceiverCity { get; set; }
		public string ReceiverState { get; set; }
		public string ReceiverZipCode  { get; set; }
		public string ReceiverCountry { get; set; }
		public string ThirdParty { get; set; }
		public decimal? BilledCharge { get; set; }
		public decimal? IncentiveCredit { get; set; }
		public string InvoiceSection { get; set; }
		public string InvoiceType { get; set; }
		public DateTime? InvoiceDueDate { get; set; }
		public string Status { get; set; }

		/// <summary>
		/// Because this is nullable, an invoice can exist without a known carrier. The ID and the
		/// ShipCarrier object are not kept in step.
		/// </summary>
		public int? ShipCarrierID { get; set; }
		public ShipCarrierModel ShipCarrier { get; set; }
		/// <summary>
		/// Assigning anything other than a ShipCarrierModel or null through the interface throws
		/// InvalidCastException.
		/// </summary>
		IShipCarrierModel ICarrierInvoiceModel.ShipCarrier { get { return this.ShipCarrier; } set { this.ShipCarrier = (ShipCarrierModel)value; } }
	}

	public class CarrierOriginModel : BaseModel, ICarrierOriginModel
	{
		/// <summary>
		/// This property shares its name with System.DateTime. C# still resolves the type name in
		/// declarations such as TrackingLastUpdate, so the other DateTime? members compile
		/// unchanged.
		/// </summary>
		public DateTime? DateTime { get; set; }
		public string PackageReferenceNumber { get; set; }
		public string ShipmentReferenceNumber { get; set; }
		public string ReferenceNumber { get; set; }

		/// <summary>
		/// UPS number customers quote when using UPS services or when making changes to their account, 
		/// such as scheduling a pickup, ordering supplies or reporting a pickup problem.
		/// </summary>
		public string ShipperNumber { get; set; }
		
		/// <summary>
		/// <para>Subscription event name matching the file type (e.g., Tracking).</para>
		/// <para>Name Used to Identify the Subscribed Event.This is the event being subscribed to.
		/// http://wwwcie.ups.com/webservices/Subscription/v1/Subscription?wsdl</para>
		/// </summary>
		public string SubscriptionEventName { get; set; }

		/// <summary>
		/// Unique number returned for each event subscription customer.
		/// This number would then correspond to the event now being delivered. UPS EVENT ID (DETERMINED BY UPS).
		/// </summary>
		public string SubscriptionEventNumber { get; set; }

		/// <summary>
		/// Used to Associate to a Subscribed Event.
		/// </summary>
		public string SubscriptionFileName { get; set; }

		public string TrackingNumber { get; set; }
		public string TrackingStatus { get; set; }
		public string TrackingShippingMethod { get; set; }
		/// <summary>
		/// The shipping, scan and delivery dates are plain strings, so only TrackingLastUpdate can
		/// be compared or sorted as a date without parsing.
		/// </summary>
		public string TrackingShippingDate { get; set; }
		public string TrackingLastScan { get; set; }
		public string TrackingDestination { get; set; }
		public string TrackingEstDeliveryDate { get; set; }
		public DateTime? TrackingLastUpdate{ get; set; }
		public string TrackingEventName{ get; set; }
		public string TrackingOriginalEstimatedDeliveryDate{ get; set; }
		/// <summary>
		/// Non-nullable, so it reads false until set.
		/// </summary>
		public bool TrackingManualDelivered{get;set;}

		public int? ShipCarrierID { get; set; }
		public ShipCarrierModel ShipCarrier { get; set; }
		IShipCarrierModel ICarrierOriginModel.ShipCarrier { get { return this.ShipCarrier; } set { this.ShipCarrier = (ShipCarrierModel)value; } }
	}
}
