using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
    /// <summary>
    /// Items that reside inside a user's cart.
    /// </summary>
    [Table("Shopping.CartItem")]
    public class CartItem : ICartItem
    {
        public CartItem()
        {
            this.variations = new HashSet<CartItemVariation>();
            this.discounts = new HashSet<AppliedCartItemDiscount>();
            this.attributes = new HashSet<CartItemAttribute>();
        }

        #region Primary Columns

        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        /// <summary>
        /// Custom Key used by IBase stuff, but was here even before IBase.
        /// </summary>
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        /// <summary>
        /// DateTime when this record was created
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// DateTime when this record was last updated
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        [Index]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Indicates whether this record is active
        /// </summary>
        [Index]
        public bool Active { get; set; }

        #endregion Primary Columns


        #region Secondary Columns

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        [DontMapListing]
        [StringIsUnicode(false)]
        public string Description { get; set; }

        /// <summary>
        /// Quantity of the item in the sales order
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal Quantity { get; set; }

        /// <summary>
        /// In case of back-order, quantity will say 4 but QuantityBackOrdered will say 2
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? QuantityBackOrdered { get; set; }

        /// <summary>
        /// Save SKU at time of order, in case SKU records ever get renumbered
        /// </summary>
        [StringIsUnicode(false)]
        [StringLength(1000)]
        public string Sku { get; set; }

        /// <summary>
        /// Save unit base price at time of order
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal UnitCorePrice { get; set; }

        /// <summary>
        /// Save actual unit selling price at time of order
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? UnitSoldPrice { get; set; }
        /// <summary>
        /// A unit description, such as "Box", or "Case", or "Pallet"
        /// </summary>
        [StringIsUnicode(false)]
        [StringLength(1000)]
        public string UnitOfMeasure { get; set; }

        #endregion Secondary Columns


        // Parent Objects
        [InverseProperty("ID"), ForeignKey("Product")]
        public int? ProductID { get; set; }
        public virtual Product Product { get; set; }

        [InverseProperty("ID"), ForeignKey("AltProduct")]
        public int? AltProductID { get; set; }
        public virtual Product AltProduct { get; set; }

        [InverseProperty("ID"), ForeignKey("User")]
        public int? UserID { get; set; }
        public virtual User User { get; set; }

        [InverseProperty("ID"), ForeignKey("Master")]
        public int MasterID { get; set; }
        public virtual Cart Master { get; set; }

        [InverseProperty("ID"), ForeignKey("Status")]
        public int? StatusID { get; set; }
        public virtual CartItemStatus Status { get; set; }

        [InverseProperty("ID"), ForeignKey("VendorProduct")]
        public int? VendorProductID { get; set; }
        public virtual VendorProduct VendorProduct { get; set; }

        // Child Objects
        private ICollection<CartItemAttribute> attributes;
        public virtual ICollection<CartItemAttribute> Attributes
        {
            get { return this.attributes; }
            set { this.attributes = value; }
        }

        private ICollection<AppliedCartItemDiscount> discounts;
        public virtual ICollection<AppliedCartItemDiscount> Discounts
        {
            get { return this.discounts; }
            set { this.discounts = value; }
        }

        private ICollection<CartItemVariation> variations;
        public virtual ICollection<CartItemVariation> Variations
        {
            get { return this.variations; }
            set { this.variations = value; }
        }
    }
}
