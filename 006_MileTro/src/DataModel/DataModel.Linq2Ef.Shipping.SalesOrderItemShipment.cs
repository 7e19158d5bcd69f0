/*
 * Links one sales order item to one shipment. No unique index covers the pair, so an item can
 * appear in several rows and a shipment can cover several items.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Shipping.SalesOrderItemShipment")]
    public class SalesOrderItemShipment : ISalesOrderItemShipment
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
        /// The ForeignKey name must match the navigation property below. SalesOrderItemID is a
        /// non-nullable int, so every row must point at an existing order item.
        /// </summary>
        [ForeignKey("SalesOrderItem")]
        [InverseProperty("ID")]
        public int SalesOrderItemID { get; set; }
        /// <summary>
        /// Declared virtual so Entity Framework can create a proxy that loads the order item on
        /// first access.
        /// </summary>
        public virtual SalesOrderItem SalesOrderItem { get; set; }

        [ForeignKey("Shipment")]
        [InverseProperty("ID")]
        public int ShipmentID { get; set; }
        public virtual Shipment Shipment { get; set; }
    }
}
