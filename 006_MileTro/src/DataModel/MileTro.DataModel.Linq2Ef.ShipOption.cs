/*
 * Maps one shipping option offered through a carrier method, holding an optional rate and an
 * optional estimated delivery date next to the shared key, date, active, name and description
 * columns.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Shipping.ShipOption")]
    public class ShipOption : IShipOption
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

        [Index]
        [StringLength(256)]
        [StringIsUnicode(false)]
        public string Name { get; set; }

        [DontMapListing]
        [StringIsUnicode(false)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an option may have no estimate. When a date is set, smalldatetime drops its
        /// seconds and the value must fall within the type's range.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? EstimatedDeliveryDate { get; set; }

        /// <summary>
        /// Nullable, so a missing rate stays NULL, which is distinct from a rate of 0.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Rate { get; set; }

        /// <summary>
        /// ShipCarrierMethodID is a non-nullable int, so each option must reference an existing
        /// carrier method. The ForeignKey name ties it to the navigation property below.
        /// </summary>
        [ForeignKey("ShipCarrierMethod")]
        [InverseProperty("ID")]
        public int ShipCarrierMethodID { get; set; }
        public virtual ShipCarrierMethod ShipCarrierMethod { get; set; }
    }
}
