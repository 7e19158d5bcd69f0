/*
 * Maps one entry of the Shipping.ShipmentType lookup table, with the same columns as the shipment
 * status table: key, display name, optional sort order, dates, active flag, name and description.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Shipping.ShipmentType")]
    public class ShipmentType : IShipmentType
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

        [Index]
        public int? SortOrder { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// NULL is allowed here, and the index lets queries filter or order rows by this date.
        /// </summary>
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

        /// <summary>
        /// Without a StringLength, Description maps to a max-length column, so unlike Name it
        /// cannot serve as an index key.
        /// </summary>
        [DontMapListing]
        [StringIsUnicode(false)]
        public string Description { get; set; }
    }
}
