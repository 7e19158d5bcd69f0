/*
 * Entity Framework entity for one shipment: who it goes from and to, how it travels, and what it
 * carries. The origin and destination contacts are required foreign keys. Type, status, inventory
 * section, carrier, carrier method and vendor are optional through nullable keys. Sales order item
 * links and tracking events are child collections that the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Shipping.Shipment")]
	public class Shipment : IShipment
	{
		/// <summary>
		/// Starts both collections as empty sets, so items and events can be added to a new
		/// shipment before it is saved, without null checks.
		/// </summary>
		public Shipment()
		{
			SalesOrderItemShipments = new HashSet<SalesOrderItemShipment>();
			ShipmentEvents = new HashSet<ShipmentEvent>();
		}

		[ForeignKey("Type")]
		public int? TypeID { get; set; }
		public virtual ShipmentType Type { get; set; }

		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		public virtual ShipmentStatus Status { get; set; }

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps only whole minutes, so any seconds set here are dropped when the row
		/// is stored.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringIsUnicode(false)]
		public string Reference1 { get; set; }

		[StringIsUnicode(false)]
		public string Reference2 { get; set; }

		[StringIsUnicode(false)]
		public string Reference3 { get; set; }

		[StringIsUnicode(false)]
		public string TrackingNumber { get; set; }

		[StringIsUnicode(false)]
		public string Destination { get; set; }

		/// <summary>
		/// These delivery dates have no Column type, so they map to the default date type instead
		/// of smalldatetime and are not rounded to the minute.
		/// </summary>
		public DateTime? ShipDate { get; set; }

		public DateTime? EstimatedDeliveryDate { get; set; }

		public DateTime? DateDelivered { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? NegotiatedRate { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? PublishedRate { get; set; }

		[ForeignKey("InventoryLocationSection")]
		public int? InventoryLocationSectionID { get; set; }
		public virtual InventoryLocationSection InventoryLocationSection { get; set; }

		/// <summary>
		/// Both contact keys are non-nullable int, so EF treats origin and destination as required
		/// relationships, unlike the nullable keys around them.
		/// </summary>
		[ForeignKey("DestinationContact")]
		public int DestinationContactID { get; set; }
		public virtual Contact DestinationContact { get; set; }

		[ForeignKey("OriginContact")]
		public int OriginContactID { get; set; }
		public virtual Contact OriginContact { get; set; }

		[ForeignKey("ShipCarrier")]
		public int? ShipCarrierID { get; set; }
		public virtual ShipCarrier ShipCarrier { get; set; }

		[ForeignKey("ShipCarrierMethod")]
		public int? ShipCarrierMethodID { get; set; }
		public virtual ShipCarrierMethod ShipCarrierMethod { get; set; }

		[ForeignKey("Vendor")]
		public int? VendorID { get; set; }
		public virtual Vendor Vendor { get; set; }

		public virtual ICollection<SalesOrderItemShipment> SalesOrderItemShipments { get; set; }

		public virtual ICollection<ShipmentEvent> ShipmentEvents { get; set; }
	}
}
