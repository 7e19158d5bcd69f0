/*
 * Describes a shipping carrier, with contact details, direction flags, account credentials and
 * numbers, a pickup time and an optional address. It is the parent of purchase orders, carrier
 * methods, shipments, ship-via entries, origins and carrier invoices. The constructor starts all
 * of these collections empty, so links can be added before the carrier is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Shipping.ShipCarrier")]
	public class ShipCarrier : IShipCarrier
	{
		public ShipCarrier()
		{
			PurchaseOrders = new HashSet<PurchaseOrder>();
			ShipCarrierMethods = new HashSet<ShipCarrierMethod>();
			Shipments = new HashSet<Shipment>();
			ShipVias = new HashSet<ShipVia>();
			CarrierOrigins = new HashSet<CarrierOrigin>();
			CarrierInvoices = new HashSet<CarrierInvoice>();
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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// Phone, Fax and Email are indexed, but the indexes are not declared unique, so two
		/// carriers may share a number or address.
		/// </summary>
		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Phone { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Fax { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Email { get; set; }

		[StringIsUnicode(false)]
		public string PointOfContact { get; set; }

		/// <summary>
		/// IsInbound and IsOutbound are independent flags, so a carrier can be both or neither.
		/// </summary>
		public bool IsInbound { get; set; }

		public bool IsOutbound { get; set; }

		[StringIsUnicode(false)]
		public string Username { get; set; }

		/// <summary>
		/// EncryptedPassword is stored as given; this class does no encryption or decryption.
		/// </summary>
		[StringIsUnicode(false)]
		public string EncryptedPassword { get; set; }

		[StringIsUnicode(false)]
		public string Authentication { get; set; }

		[StringIsUnicode(false)]
		public string AccountNumber { get; set; }

		[StringIsUnicode(false)]
		public string SalesRep { get; set; }

		/// <summary>
		/// PickupTime is a nullable full DateTime, so it carries a date part as well as the time.
		/// </summary>
		public DateTime? PickupTime { get; set; }

		[ForeignKey("Address")]
		public int? AddressID { get; set; }
		public virtual Address Address { get; set; }

		public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }

		public virtual ICollection<ShipCarrierMethod> ShipCarrierMethods { get; set; }

		public virtual ICollection<Shipment> Shipments { get; set; }

		public virtual ICollection<ShipVia> ShipVias { get; set; }

		public virtual ICollection<CarrierOrigin> CarrierOrigins { get; set; }

		public virtual ICollection<CarrierInvoice> CarrierInvoices { get; set; }
	}
}
