/*
 * Holds one tracking record on top of IBase, with shipment and package references, subscription
 * event details, tracking status and scan fields, and an optional ShipCarrier link.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICarrierOrigin : IBase
	{
		DateTime? DateTime { get; set; }
		string PackageReferenceNumber { get; set; }
		string ShipmentReferenceNumber { get; set; }
		string ReferenceNumber { get; set; }
		string ShipperNumber { get; set; }
		string SubscriptionEventName { get; set; }
		string SubscriptionEventNumber { get; set; }
		string SubscriptionFileName { get; set; }
		string TrackingNumber { get; set; }
		string TrackingStatus { get; set; }
		string TrackingShippingMethod { get; set; }
		/// <summary>
		/// Among the tracking dates only TrackingLastUpdate is typed as DateTime?; the shipping,
		/// estimated and original estimated delivery dates are strings and must be parsed before
		/// comparison.
		/// </summary>
		string TrackingShippingDate { get; set; }
		string TrackingLastScan { get; set; }
		string TrackingDestination { get; set; }
		string TrackingEstDeliveryDate { get; set; }
		DateTime? TrackingLastUpdate { get; set; }
		string TrackingEventName { get; set; }
		string TrackingOriginalEstimatedDeliveryDate { get; set; }
		bool TrackingManualDelivered { get; set; }
		int? ShipCarrierID { get; set; }
		ShipCarrier ShipCarrier { get; set; }
	}
}
