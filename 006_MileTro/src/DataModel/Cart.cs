/*
 * Maps a shopping cart row in the Shopping.Cart table for Entity Framework. It holds stored money
 * subtotals, optional links to a user, account, contacts, address, ship option, status and type,
 * and child collections of items, discounts, attributes and notes. Related rows are reached
 * through virtual navigation properties, each paired with an ID property that holds the foreign
 * key value. Every link ID except none is nullable, so a cart can exist with no user, account,
 * contact or status set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
    [Table("Shopping.Cart")]
    public class Cart : ICart
    {
        /// <summary>
        /// Starting every child collection as an empty HashSet lets callers add items, discounts,
        /// attributes and notes to a new cart without null checks. The public setters can still
        /// replace a collection, including with null.
        /// </summary>
        public Cart()
        {
            this.salesItems = new HashSet<CartItem>();
            this.discounts = new HashSet<AppliedCartDiscount>();
            this.attributes = new HashSet<CartAttribute>();
            this.notes = new HashSet<Note>();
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
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Indicates whether this record is active
        /// </summary>
        [Index]
        public bool Active { get; set; }

        #endregion Primary Columns


        #region Secondary Columns

        /// <summary>
        /// DateTime when this order is requested to be shipped
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? RequestedShipDate { get; set; }

        /// <summary>
        /// DateTime when this order is due to the customer
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? DueDate { get; set; }

        #endregion Secondary Columns


        // Performance Columns
        [DecimalPrecision(18, 4)]
        public decimal SubtotalItems { get; set; }
        [DecimalPrecision(18, 4)]
        public decimal SubtotalShipping { get; set; }
        [DecimalPrecision(18, 4)]
        public decimal SubtotalTaxes { get; set; }
        [DecimalPrecision(18, 4)]
        public decimal SubtotalFees { get; set; }
        [DecimalPrecision(18, 4)]
        public decimal SubtotalHandling { get; set; }
        [DecimalPrecision(18, 4)]
        public decimal SubtotalDiscounts { get; set; }
        /// <summary>
        /// These totals are stored columns, not computed ones. Nothing in this class derives Total
        /// from the subtotals, so code that changes items, discounts, shipping or taxes must update
        /// them itself.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal Total { get; set; }

        // Properties
        public string AccountKey { get; set; }
        /// <summary>
        /// Nullable, so null means no choice was recorded, which is distinct from false.
        /// </summary>
        public bool? ShippingSameAsBilling { get; set; }

        // Parent Objects
        public int? BillingContactID { get; set; }
        /// <summary>
        /// BillingContactID and ShippingContactID carry no ForeignKey attribute. Entity Framework's
        /// naming convention pairs each with its navigation property by name, so renaming either
        /// side breaks that pairing.
        /// </summary>
        public virtual MileTro.DataModel.Contact BillingContact { get; set; }

        public int? ShippingContactID { get; set; }
        public virtual MileTro.DataModel.Contact ShippingContact { get; set; }

        [InverseProperty("ID"), ForeignKey("Status")]
        public int? StatusID { get; set; }
        [ForceMapLite]
        public virtual CartStatus Status { get; set; }
        /// <summary>
        /// StatusKey is stored beside StatusID, and this class never fills it from Status. The two
        /// can disagree unless callers set both, and the same holds for TypeKey and TypeID.
        /// </summary>
        public string StatusKey { get; set; }

        [InverseProperty("ID"), ForeignKey("Type")]
        public int? TypeID { get; set; }
        [ForceMapLite]
        public virtual CartType Type { get; set; }
        public string TypeKey { get; set; }

        [InverseProperty("ID"), ForeignKey("User")]
        public int? UserID { get; set; }
        public virtual User User { get; set; }

        [InverseProperty("ID"), ForeignKey("Account")]
        public int? AccountID { get; set; }
        public virtual MileTro.DataModel.Account Account { get; set; }

        // Child Objects
        private ICollection<CartAttribute> attributes;
        public virtual ICollection<CartAttribute> Attributes
        {
            get { return this.attributes; }
            set { this.attributes = value; }
        }

        private ICollection<CartItem> salesItems;
        /// <summary>
        /// Holds CartItem rows whose required MasterID points back to this cart.
        /// </summary>
        public virtual ICollection<CartItem> SalesItems
        {
            get { return this.salesItems; }
            set { this.salesItems = value; }
        }

        /// <summary>
        /// Holds cart-level discounts only. Per-item discounts live in each CartItem's own
        /// Discounts collection as AppliedCartItemDiscount rows.
        /// </summary>
        private ICollection<AppliedCartDiscount> discounts;
        public virtual ICollection<AppliedCartDiscount> Discounts
        {
            get { return this.discounts; }
            set { this.discounts = value; }
        }

        private ICollection<Note> notes;
        public virtual ICollection<Note> Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }

        public Guid? SessionID { get; set; }

        /// <summary>
        /// This address link is separate from ShippingContact, and nothing here keeps the two
        /// consistent.
        /// </summary>
        [InverseProperty("ID"), ForeignKey("ShippingAddress")]
        public int? ShippingAddressID { get; set; }
        public virtual MileTro.DataModel.Address ShippingAddress { get; set; }
        [InverseProperty("ID"), ForeignKey("ShipOption")]
        public int? ShipOptionID { get; set; }
        public virtual MileTro.DataModel.ShipOption ShipOption { get; set; }
    }
}
