using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
    [Table("Shopping.CartItemAttribute")]
    public class CartItemAttribute : ICartItemAttribute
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

        /// <summary>
        /// Sort order for display
        /// </summary>
        public int? SortOrder { get; set; }

        /// <summary>
        /// Attribute value
        /// </summary>
        [DontMapListing]
        [StringLength(2500)]
        [StringIsUnicode(false)]
        public string Value { get; set; }

        #endregion Primary Columns


        // Parent Objects
        [InverseProperty("ID"), ForeignKey("Attribute")]
        public int AttributeID { get; set; }
        public virtual MileTro.DataModel.GeneralAttribute Attribute { get; set; }

        [InverseProperty("ID"), ForeignKey("Master")]
        public int MasterID { get; set; }
        public virtual CartItem Master { get; set; }
    }
}
