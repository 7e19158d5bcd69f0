/*
 * Entity Framework entity for a supplier, holding contact details, purchasing terms and defaults.
 * Its links to a company, address, contact, contact method, shipping method and term are all
 * optional. Purchase orders, shipments, product offers and manufacturers are child collections
 * that the constructor creates empty, and Shipments is the other side of Shipment.VendorID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Vendors.Vendor")]
	public class Vendor : IVendor
	{
		/// <summary>
		/// Starts the five collections as empty sets, so related rows can be added to a new vendor
		/// without null checks.
		/// </summary>
		public Vendor()
		{
			Notes = new HashSet<Note>();
			PurchaseOrders = new HashSet<PurchaseOrder>();
			Shipments = new HashSet<Shipment>();
			VendorProducts = new HashSet<VendorProduct>();
			VendorManufacturers = new HashSet<VendorManufacturer>();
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
		/// StringLength matters on indexed text columns: without it EF maps a string to a
		/// max-length column, which SQL Server cannot use as an index key. Phone and Fax fit 64
		/// characters and Email fits 256.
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

		public virtual ICollection<Note> Notes { get; set; }

		[ForeignKey("Contact")]
		public int? ContactID { get; set; }
		public virtual Contact Contact { get; set; }

		/// <summary>
		/// Free-text string column, separate from the Notes collection of Note entities above.
		/// </summary>
		[StringIsUnicode(false)]
		public string Notes1 { get; set; }

		[StringIsUnicode(false)]
		public string AccountNumber { get; set; }

		[StringIsUnicode(false)]
		public string Terms { get; set; }

		[StringIsUnicode(false)]
		public string TermNotes { get; set; }

		[StringIsUnicode(false)]
		public string SendMethod { get; set; }

		[StringIsUnicode(false)]
		public string EmailSubject { get; set; }

		[StringIsUnicode(false)]
		public string ShipTo { get; set; }

		[StringIsUnicode(false)]
		public string ShipViaNotes { get; set; }

		[StringIsUnicode(false)]
		public string SignBy { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? DefaultDiscount { get; set; }

		public bool AllowDropShip { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? RecommendedPurchaseOrderDollarAmount { get; set; }

		public long? VendorHash { get; set; }

		[ForeignKey("Company")]
		public int? CompanyID { get; set; }
		public virtual Company Company { get; set; }

		[ForeignKey("Address")]
		public int? AddressID { get; set; }
		public virtual Address Address { get; set; }

		[ForeignKey("ContactMethod")]
		public int? ContactMethodID { get; set; }
		public virtual ContactMethod ContactMethod { get; set; }

		/// <summary>
		/// ShipVia and Term are optional links kept apart from the free-text ShipViaNotes, Terms
		/// and TermNotes strings, and nothing here keeps them in step.
		/// </summary>
		[ForeignKey("ShipVia")]
		public int? ShipViaID { get; set; }
		public virtual ShipVia ShipVia { get; set; }

		[ForeignKey("Term")]
		public int? TermID { get; set; }
		public virtual Term Term { get; set; }

		public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }

		public virtual ICollection<Shipment> Shipments { get; set; }

		public virtual ICollection<VendorProduct> VendorProducts { get; set; }

		public virtual ICollection<VendorManufacturer> VendorManufacturers { get; set; }
	}
}
