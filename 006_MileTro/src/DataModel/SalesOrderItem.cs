/*
 * Maps one line of a sales order in the Ordering schema's SalesOrderItem table. Each row records
 * what was sold: name, SKU, quantity, back-ordered quantity, core and sold unit prices, and unit
 * of measure. It also holds carrier and tracking text. It links to its order and, optionally, to a
 * product, alternate product, user, status and vendor product. The constructor gives each of the
 * five child collections an empty HashSet.
 */
namespace MileTro.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Ordering.SalesOrderItem")]
	public class SalesOrderItem : ISalesOrderItem
	{
		/// <summary>
		/// Because each collection starts as an empty HashSet, callers can Add to a new item
		/// without a null check, and adding the same instance twice keeps a single entry.
		/// </summary>
		public SalesOrderItem()
		{
			attributes = new System.Collections.Generic.HashSet<SalesOrderItemAttribute>();
			discounts = new System.Collections.Generic.HashSet<AppliedSalesOrderItemDiscount>();
			variations = new System.Collections.Generic.HashSet<SalesOrderItemVariation>();
			inventories = new System.Collections.Generic.HashSet<Inventory>();
			shipments = new System.Collections.Generic.HashSet<SalesOrderItemShipment>();
		}
		#region Native Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public String CustomKey { get; set; }
		/// <summary>
		/// smalldatetime rounds to the minute and cannot hold DateTime's default value, so
		/// CreatedDate must be set before saving.
		/// </summary>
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
		public String Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public String Description { get; set; }
		[DecimalPrecision(18, 4)]
		public decimal Quantity { get; set; }
		/// <summary>
		/// This is nullable while Quantity is not, so null and zero are distinct stored values and
		/// readers must handle both.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? QuantityBackOrdered { get; set; }
		[StringLength(1000)]
		[StringIsUnicode(false)]
		public String Sku { get; set; }
		[DecimalPrecision(18, 4)]
		public decimal UnitCorePrice { get; set; }
		/// <summary>
		/// UnitSoldPrice may be null while UnitCorePrice always has a value, so code that needs a
		/// single price has to choose its own fallback.
		/// </summary>
		[DecimalPrecision(18, 4)]
		public decimal? UnitSoldPrice { get; set; }
		[StringLength(1000)]
		[StringIsUnicode(false)]
		public String UnitOfMeasure { get; set; }
		#endregion

		#region Foreign Key Relationships

		/// <summary>
		/// A nullable key makes the Product link optional; ForeignKey ties ProductID to the Product
		/// navigation, so both describe one relationship.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int? ProductID { get; set; }
		public virtual Product Product { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("AltProduct")]
		public int? AltProductID { get; set; }
		public virtual Product AltProduct { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

		/// <summary>
		/// MasterID is the only non-nullable key on this class, so every item must belong to an
		/// existing SalesOrder, while all other links may be left empty.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual SalesOrder Master { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Status")]
		public int? StatusID { get; set; }
		public virtual SalesOrderItemStatus Status { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("VendorProduct")]
		public int? VendorProductID { get; set; }
		public virtual VendorProduct VendorProduct { get; set; }

		/// <summary>
		/// This is the backing field for Attributes. The setter replaces the whole set, so
		/// assigning null makes later reads return null instead of an empty collection.
		/// </summary>
		private System.Collections.Generic.ICollection<SalesOrderItemAttribute> attributes;
		public virtual System.Collections.Generic.ICollection<SalesOrderItemAttribute> Attributes
		{
			get { return attributes; }
			set { attributes = value; }
		}

		private System.Collections.Generic.ICollection<AppliedSalesOrderItemDiscount> discounts;
		public virtual System.Collections.Generic.ICollection<AppliedSalesOrderItemDiscount> Discounts
		{
			get { return discounts; }
			set { discounts = value; }
		}

		private System.Collections.Generic.ICollection<SalesOrderItemVariation> variations;
		public virtual System.Collections.Generic.ICollection<SalesOrderItemVariation> Variations
		{
			get { return variations; }
			set { variations = value; }
		}

		/// <summary>
		/// Carrier and tracking details are stored once per line, separately from the Shipments
		/// collection below.
		/// </summary>
		[StringLength(255)]
		[StringIsUnicode(false)]
		public String ShippingCarrierName { get; set; }
		[StringLength(255)]
		[StringIsUnicode(false)]
		public String ShippingCarrierMethodName { get; set; }
		[StringLength(100)]
		[StringIsUnicode(false)]
		public String TrackingNumber { get; set; }

		private System.Collections.Generic.ICollection<Inventory> inventories;
		public virtual System.Collections.Generic.ICollection<Inventory> Inventories { get { return inventories; } set { inventories = value; } }

		private System.Collections.Generic.ICollection<SalesOrderItemShipment> shipments;
		public virtual System.Collections.Generic.ICollection<SalesOrderItemShipment> Shipments { get { return shipments; } set { shipments = value; } }
		#endregion

	}

	#endregion
}
