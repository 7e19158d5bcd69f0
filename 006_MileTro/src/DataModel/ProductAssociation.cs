/*
 * Maps a row of the Products.ProductAssociation table that links two products. PrimaryProductID
 * and AssociatedProductID are required integer foreign keys, so every saved row names both ends,
 * while the nullable TypeID lets a link have no type. Quantity, UnitOfMeasure and SortOrder
 * describe the link itself rather than either product. The Attributes set holds
 * ProductAssociationAttribute entities whose MasterID points back at this row, hanging extra
 * values on the link.
 */
namespace MileTro.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Interfaces.DataModel;

    /// <summary>
    /// A many-to-many table joining a primary product to an associated product.
    /// </summary>
    [Table("Products.ProductAssociation")]
    public class ProductAssociation : IProductAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductAssociation"/> class.
        /// </summary>
        public ProductAssociation()
        {
            // Created up front so Add works on a new association before it is saved; the HashSet
            // keeps one entry if the same attribute object is added twice.
            attributes = new HashSet<ProductAssociationAttribute>();
        }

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
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the updated date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        [Index]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        [Index]
        public bool Active { get; set; }

        /// <summary>
        /// The attributes
        /// </summary>
        private ICollection<ProductAssociationAttribute> attributes;

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        public virtual ICollection<ProductAssociationAttribute> Attributes
        {
            // Virtual, so Entity Framework can lazy-load the attribute rows on first read when the
            // association is tracked by a context that allows it.
            get { return this.attributes; }
            // Assigning null drops the constructor's set, and later Add calls on Attributes then
            // throw.
            set { this.attributes = value; }
        }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure.
        /// </summary>
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        public int? SortOrder { get; set; }

        /// <summary>
        /// Gets or sets the type ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Type")]
        public int? TypeID { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public virtual ProductAssociationType Type { get; set; }

        /// <summary>
        /// Gets or sets the primary product ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("PrimaryProduct")]
        public int PrimaryProductID { get; set; }

        /// <summary>
        /// Gets or sets the primary product.
        /// </summary>
        public virtual Product PrimaryProduct { get; set; }

        /// <summary>
        /// Gets or sets the associated product ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("AssociatedProduct")]
        public int AssociatedProductID { get; set; }

        /// <summary>
        /// Gets or sets the associated product.
        /// </summary>
        public virtual Product AssociatedProduct { get; set; }
    }
}
