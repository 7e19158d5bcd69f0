/*
 * Represents one line of a purchase order in Purchasing.PurchaseOrderItem: quantities, SKU, unit
 * prices and dates, plus links to its order (Master), two products, a user, a status and a vendor
 * product. Attribute, discount, variation and inventory rows hang off it as collections. Entity
 * Framework fills the navigations, and the constructor only prepares empty collections.
 */
using MileTro.Interfaces.DataModel;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Purchasing.PurchaseOrderItem" )]
	public class PurchaseOrderItem : IPurchaseOrderItem
	{
		/// <summary>
		/// Starting each collection as an empty HashSet lets code add children to a new item
		/// without null checks.
		/// </summary>
		public PurchaseOrderItem() : base()
		{
			Attributes = new HashSet<PurchaseOrderItemAttribute>();
			Discounts = new HashSet<AppliedPurchaseOrderItemDiscount>();
			Variations = new HashSet<PurchaseOrderItemVariation>();
			Inventories = new HashSet<Inventory>();
		}

		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public System.DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }
		
		
		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }
		
		
		/// <summary>
		/// Quantity is required, while QuantityBackOrdered is nullable, so a stored null on the
		/// latter is distinct from 0.
		/// </summary>
		[DecimalPrecision( 18, 4 )]
		public decimal Quantity { get; set; }

		[DecimalPrecision( 18, 4 )]
		public decimal? QuantityBackOrdered { get; set; }

		[StringLength( 1000 )]
		[StringIsUnicode( false )]
		public string Sku { get; set; }

		/// <summary>
		/// UnitCorePrice is required, whereas UnitSoldPrice below may be null, and nothing here
		/// derives one from the other.
		/// </summary>
		[DecimalPrecision( 18, 4 )]
		public decimal UnitCorePrice { get; set; }

		[DecimalPrecision( 18, 4 )]
		public decimal? UnitSoldPrice { get; set; }

		[StringLength( 100 )]
		[StringIsUnicode( false )]
		public string UnitOfMeasure { get; set; }

		
		
		[InverseProperty( "ID" )]
		[ForeignKey( "Product" )]
		public int? ProductID { get; set; } // Unique or One-to-many relationship with Product(ID)
		public virtual Product Product { get; set; }

		/// <summary>
		/// This is a second, independent link to the Product table; the ForeignKey attribute binds
		/// AltProductID to AltProduct so it stays separate from ProductID and Product.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "AltProduct" )]
		public int? AltProductID { get; set; } // Unique or One-to-many relationship with AltProduct(ID)
		public virtual Product AltProduct { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "User" )]
		public int? UserID { get; set; } // Unique or One-to-many relationship with User(ID)
		public virtual User User { get; set; }

		/// <summary>
		/// This is the only required link on the line: MasterID is a non-nullable int, so every
		/// item must belong to a PurchaseOrder.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Master" )]
		public int MasterID { get; set; } // Unique or One-to-many relationship with Master(ID)
		public virtual PurchaseOrder Master { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Status" )]
		public int? StatusID { get; set; } // Unique or One-to-many relationship with Status(ID)
		/// <summary>
		/// Unlike most navigations here, this one is not virtual, so EF will not lazy-load it; it
		/// is filled only by an Include or when the status is already tracked by the context.
		/// </summary>
		public virtual PurchaseOrderItemStatus Status { get; set; }

		public virtual ICollection<PurchaseOrderItemAttribute> Attributes { get; set; }
		public virtual ICollection<AppliedPurchaseOrderItemDiscount> Discounts { get; set; }
		public virtual ICollection<PurchaseOrderItemVariation> Variations { get; set; }
		
		/// <summary>
		/// Both dates are nullable smalldatetime values, so either may be left null, and any value
		/// given must fall between 1900 and 2079.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public System.DateTime? EstimatedArrival { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public System.DateTime? DateReceived { get; set; }
		
		
		[InverseProperty( "ID" )]
		[ForeignKey( "VendorProduct" )]
		[Index]
		public int? VendorProductID { get; set; }
		/// <summary>
		/// This is also not virtual, so it is loaded the same way as Status: through an Include or
		/// an already tracked entity.
		/// </summary>
		public virtual VendorProduct VendorProduct { get; set; }

		public virtual ICollection<Inventory> Inventories { get; set; }
	}
}
