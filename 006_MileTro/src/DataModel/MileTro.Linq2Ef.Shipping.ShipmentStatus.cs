/*
 * Maps one entry of the Shipping.ShipmentStatus lookup table, with a display name and an optional
 * sort order alongside the shared key, date and active columns.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Shipping.ShipmentStatus")]
    public class ShipmentStatus : IShipmentStatus
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        [Index]
        [StringLength(128)]
        [StringIsUnicode(false)]
        public string CustomKey { get; set; } 

        [Index]
        [StringLength(256)]
        [StringIsUnicode(false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Nullable, so a status may have no position. In an ascending sort, SQL Server puts NULL
        /// before any number.
        /// </summary>
        [Index]
        public int? SortOrder { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes, so seconds are rounded. An unset DateTime falls
        /// outside its range and fails on save.
        /// </summary>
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
    }
}
