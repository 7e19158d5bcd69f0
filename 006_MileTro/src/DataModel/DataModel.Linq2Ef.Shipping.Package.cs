/*
 * Maps one row of Shipping.Package, a named package with width, depth, height and weight, plus the
 * key, audit dates and active flag that every table here shares.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
    [Table("Shipping.Package")]
    public class Package : IPackage
    {
        /// <summary>
        /// The database assigns ID on insert, so a new instance holds 0 until Entity Framework
        /// reads the generated value back when changes are saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        /// <summary>
        /// The length limit keeps CustomKey out of nvarchar(max), which SQL Server cannot use as an
        /// index key column.
        /// </summary>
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

        [DecimalPrecision(18, 4)]
        public decimal Width { get; set; }

        [DecimalPrecision(18, 4)]
        public decimal Depth { get; set; }

        [DecimalPrecision(18, 4)]
        public decimal Height { get; set; }

        [DecimalPrecision(18, 4)]
        public decimal Weight { get; set; }

        public bool IsCustom { get; set; }
    }
}
