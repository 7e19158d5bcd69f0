/*
 * Maps one row of Shipping.CarrierOrigin: a carrier tracking record with reference numbers,
 * subscription event fields and the latest tracking status of one package, optionally linked to a
 * ShipCarrier. Several tracking dates are kept as text, so the database sorts and compares them as
 * strings, not as dates.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Shipping.CarrierOrigin" )]
	public class CarrierOrigin : ICarrierOrigin
	{
		[Key, DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringIsUnicode( false ), StringLength( 128 ), Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" ), Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }



		/// <summary>
		/// The property shares its name with the type, but its type is DateTime? rather than
		/// DateTime. So inside this class a bare DateTime in an expression binds to this property,
		/// and static members such as Now must be written as System.DateTime.Now.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public DateTime? DateTime { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string PackageReferenceNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string ShipmentReferenceNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string ReferenceNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string ShipperNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string SubscriptionEventName { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string SubscriptionEventNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string SubscriptionFileName { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string TrackingNumber { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string TrackingStatus { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string TrackingShippingMethod { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string TrackingShippingDate { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string TrackingLastScan { get; set; }

		[StringIsUnicode( false ), StringLength( 100 )]
		public string TrackingDestination { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string TrackingEstDeliveryDate { get; set; }

		/// <summary>
		/// With no Column type given, this maps to EF's default datetime, which keeps seconds,
		/// unlike the smalldatetime columns above, which keep only minutes.
		/// </summary>
		public DateTime? TrackingLastUpdate { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string TrackingEventName { get; set; }

		[StringIsUnicode( false ), StringLength( 50 )]
		public string TrackingOriginalEstimatedDeliveryDate { get; set; }

		/// <summary>
		/// Not nullable, so the column is NOT NULL and a new record starts as false.
		/// </summary>
		public bool TrackingManualDelivered { get; set; }

		[InverseProperty( "ID" ), ForeignKey( "ShipCarrier" )]
		public int? ShipCarrierID { get; set; }
		public virtual ShipCarrier ShipCarrier { get; set; }
	}
}
