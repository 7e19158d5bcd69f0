using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
    /// <summary>
    /// Discounts applied to remove value from products in a user's cart at checkout
    /// </summary>
    [Table("Discounts.CartItemDiscounts")]
    public class AppliedCartItemDiscount : IAppliedCartItemDiscount
    {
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


        // Properties
        public decimal DiscountTotal { get; set; }

        // Parent Objects
        [InverseProperty("ID"), ForeignKey("Discount")]
        public int DiscountID { get; set; }
        public virtual Discount Discount { get; set; }

        [InverseProperty("ID"), ForeignKey("Master")]
        public int MasterID { get; set; }
        public virtual CartItem Master { get; set; }
    }
}
