namespace MileTro.DataModel
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Interfaces.DataModel;

    /// <summary>
    /// An atribute value definion for the ProductAssociation entity.
    /// </summary>
    [Table("Products.ProductAssociationAttribute")]
    public class ProductAssociationAttribute : IProductAssociationAttribute
    {
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the custom key.
        /// </summary>
        /// <value>The custom key.</value>
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the updated date.
        /// </summary>
        /// <value>The updated date.</value>
        [Column(TypeName = "smalldatetime")]
        [Index]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        [Index]
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        /// <value>The sort order.</value>
        public int? SortOrder { get; set; }

        /// <summary>
        /// Gets or sets the attribute value ID.
        /// </summary>
        /// <value>The attribute value ID.</value>
        [InverseProperty("ID")]
        [ForeignKey("AttributeValue")]
        public int AttributeValueID { get; set; }

        /// <summary>
        /// Gets or sets the attribute value.
        /// </summary>
        /// <value>The attribute value.</value>
        [ForceMapListing]
        public virtual AttributeValue AttributeValue { get; set; }

        /// <summary>
        /// Gets or sets the master ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Master")]
        public int MasterID { get; set; }

        /// <summary>
        /// Gets or sets the attribute value master.
        /// </summary>
        /// <value>The attribute value master.</value>
        public virtual ProductAssociation Master { get; set; }
    }
}
