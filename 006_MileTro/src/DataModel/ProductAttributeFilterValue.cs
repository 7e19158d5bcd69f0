namespace MileTro.DataModel
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using Interfaces.DataModel;

    /// <summary>
    /// Implements the <see cref="IProductAttributeFilterValue"/>
    /// </summary>
    [Table("Products.ProductAttributeFilterValue")]
    public class ProductAttributeFilterValue : IProductAttributeFilterValue
    {
        /// <inheritdoc />
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        /// <inheritdoc />
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        /// <inheritdoc />
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <inheritdoc />
        [Column(TypeName = "smalldatetime")]
        [Index]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <inheritdoc />
        [Index]
        public bool Active { get; set; }

        #region Interface Members

        /// <inheritdoc />
        public int? SortOrder { get; set; }

        /// <inheritdoc />
        [Required]
        [StringLength(1000)]
        [StringIsUnicode(false)]
        public string Value { get; set; }

        /// <inheritdoc />
        [InverseProperty("ID")]
        [ForeignKey("Attribute")]
        public int AttributeID { get; set; }

        /// <inheritdoc />
        public virtual GeneralAttribute Attribute { get; set; }

        /// <inheritdoc />
        [InverseProperty("ID")]
        [ForeignKey("Master")]
        public int MasterID { get; set; }

        /// <inheritdoc />
        public virtual Product Master { get; set; }

        #endregion
    }
}
