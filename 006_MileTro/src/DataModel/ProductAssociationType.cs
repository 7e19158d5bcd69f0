namespace MileTro.DataModel
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Interfaces.DataModel;

    /// <summary>
    /// Implements the <see cref="IProductAssociationType"/>
    /// </summary>
    [Table("Products.ProductAssociationType")]
    public class ProductAssociationType : IProductAssociationType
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
        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        /// <inheritdoc />
        [StringIsUnicode(false)]
        [DontMapListing]
        public string Description { get; set; }

        /// <inheritdoc />
        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string DisplayName { get; set; }

        /// <inheritdoc />
        [Index]
        public int? SortOrder { get; set; }

        #endregion
    }
}
