/*
 * Records one discount applied to one cart in Discounts.CartDiscounts, storing DiscountTotal next
 * to the shared key, date and active columns.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Discounts.CartDiscounts")]
    public class AppliedCartDiscount : IAppliedCartDiscount
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        [Index]
        [StringLength(128)]
        [StringIsUnicode(false)]
        public string CustomKey { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        [Index]
        [Column(TypeName = "smalldatetime")]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        [Index]
        public bool Active { get; set; }

        /// <summary>
        /// Carries no DecimalPrecision attribute, so its column scale comes from Entity Framework's
        /// model-wide decimal setting rather than the 18,4 used for rates and sizes.
        /// </summary>
        public decimal DiscountTotal { get; set; }

        [ForeignKey("Discount")]
        [InverseProperty("ID")]
        public int DiscountID { get; set; }
        public virtual Discount Discount { get; set; }

        /// <summary>
        /// The cart navigation is named Master, so the ForeignKey attribute names Master rather
        /// than Cart. MasterID is required, so every applied discount belongs to an existing cart.
        /// </summary>
        [ForeignKey("Master")]
        [InverseProperty("ID")]
        public int MasterID { get; set; }
        public virtual Cart Master { get; set; }
    }
}
