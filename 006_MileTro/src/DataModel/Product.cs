/*
 * Maps one row of the Products.Product table to an Entity Framework entity. Scalar columns hold
 * identity, naming, SEO text, prices, stock, availability flags, dimensions and purchase-quantity
 * limits. Virtual navigation properties link the product to its company, package, type, parent
 * product and many sets of related rows. The constructor fills every collection with an empty
 * HashSet so a new product can take related entities before it is saved, and each collection
 * property passes straight through to its private field with no checks. Dates use SQL Server
 * smalldatetime, so stored values are rounded to the minute and must fall between 1900 and 2079.
 */
namespace MileTro.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Interfaces.DataModel;

    /// <summary>
    /// A product that can be purchased in the store
    /// all products are comped of categories, manufacturers, vendors, attributes
    /// </summary>
    [Table("Products.Product")]
    public class Product : IProduct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Product"/> class.
        /// </summary>
        public Product()
        {
            // Every collection is created here rather than left null, so code that builds a new
            // product can call Add on any navigation collection at once; without this, the first
            // Add on a fresh instance would throw a NullReferenceException. A HashSet judges
            // duplicates by the element's Equals and GetHashCode, so adding the same entity object
            // twice leaves one entry.
            this.companyProducts = new HashSet<CompanyProduct>();
            this.inventories = new HashSet<Inventory>();
            this.cartItems = new HashSet<CartItem>();
            this.favorites = new HashSet<Favorite>();
            // ProductAssociation rows link two products through PrimaryProductID and
            // AssociatedProductID, so a product can sit at either end of a link; two separate sets
            // of the same element type are created here, one for each of those ends.
            this.productAssociations = new HashSet<ProductAssociation>();
            this.productsAssociatedWith = new HashSet<ProductAssociation>();
            this.productAttributeFilterValues = new HashSet<ProductAttributeFilterValue>();
            this.productFiles = new HashSet<ProductFile>();
            this.productImages = new HashSet<ProductImage>();
            this.productCategories = new HashSet<ProductCategory>();
            this.productInventoryLocationSections = new HashSet<ProductInventoryLocationSection>();
            this.productPricePoints = new HashSet<ProductPricePoint>();
            this.productReviews = new HashSet<ProductReview>();
            // Discount links start empty like every other set, so a new product has no discounts
            // until DiscountProduct entities are added here.
            this.discountProducts = new HashSet<DiscountProduct>();
            this.salesOrderItems = new HashSet<SalesOrderItem>();
            this.manufacturerProducts = new HashSet<ManufacturerProduct>();
            this.vendorProducts = new HashSet<VendorProduct>();
            // Children holds the same entity type as this class, so together with ParentID and
            // Parent the catalog can form a tree of products; an empty set is also what a product
            // with no sub-products looks like.
            this.children = new HashSet<Product>();
            // Attributes starts empty as well, so a product built in code has no ProductAttribute
            // entries until they are added.
            this.attributes = new HashSet<ProductAttribute>();
            this.cartItemVariations = new HashSet<CartItemVariation>();
            this.purchaseOrderItemVariations = new HashSet<PurchaseOrderItemVariation>();
            this.patientCaseItems = new HashSet<PatientCaseItem>();
            // The last set created; any navigation collection added to this class needs its own
            // line in this constructor, or it stays null on new instances.
            this.recallNoticeProducts = new HashSet<RecallNoticeProduct>();
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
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
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets the active.
        /// </summary>
        [Index]
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [StringIsUnicode(false)]
        [DontMapListing]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the parent ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Parent")]
        public int? ParentID { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public virtual Product Parent { get; set; }

        /// <summary>
        /// The children
        /// </summary>
        private ICollection<Product> children;

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        public virtual ICollection<Product> Children
        {
            // Because the property is virtual, Entity Framework can override it in a proxy and
            // load the child products on first read when lazy loading is enabled; with lazy
            // loading off and no include in the query, this returns the set without the children
            // loaded.
            get { return this.children; }
            // Assigning null replaces the constructor's empty set, and later Add calls on Children
            // then throw; an empty collection leaves the property usable.
            set { this.children = value; }
        }

        /// <summary>
        /// The attributes
        /// </summary>
        private ICollection<ProductAttribute> attributes;

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        public virtual ICollection<ProductAttribute> Attributes
        {
            // Returns the ProductAttribute set made in the constructor unless it has been
            // replaced; being virtual, its contents can come from a lazy load when the product is
            // tracked by a context that allows it.
            get { return this.attributes; }
            // Any ICollection can be assigned here, for example a List, after which adding the
            // same attribute object twice keeps both copies instead of one as the constructor's
            // HashSet does.
            set { this.attributes = value; }
        }

        /// <summary>
        /// Gets or sets the seo keywords.
        /// </summary>
        [StringLength(512)]
        [StringIsUnicode(false)]
        [DontMapListing]
        public string SeoKeywords { get; set; }

        /// <summary>
        /// Gets or sets the seo URL.
        /// </summary>
        [StringLength(512)]
        [StringIsUnicode(false)]
        public string SeoUrl { get; set; }

        /// <summary>
        /// Gets or sets the seo page title.
        /// </summary>
        [StringLength(75)]
        [StringIsUnicode(false)]
        [DontMapListing]
        public string SeoPageTitle { get; set; }

        /// <summary>
        /// Gets or sets the seo description.
        /// </summary>
        [StringLength(256)]
        [StringIsUnicode(false)]
        [DontMapListing]
        public string SeoDescription { get; set; }

        /// <summary>
        /// Gets or sets the seo meta data.
        /// </summary>
        [StringLength(512)]
        [StringIsUnicode(false)]
        [DontMapListing]
        public string SeoMetaData { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer part number.
        /// </summary>
        [StringLength(255)]
        public string ManufacturerPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        [StringIsUnicode(false)]
        public string ShortDescription { get; set; }

        /// <summary>
        /// Gets or sets the price base.
        /// </summary>
        [Column(TypeName = "numeric")]
        [DecimalPrecision(18, 4)]
        public decimal? PriceBase { get; set; }

        /// <summary>
        /// Gets or sets the price MSRP.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? PriceMsrp { get; set; }

        /// <summary>
        /// Gets or sets the price reduction.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? PriceReduction { get; set; }

        /// <summary>
        /// Gets or sets the price sale.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? PriceSale { get; set; }

        /// <summary>
        /// Gets or sets the handling charge.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? HandlingCharge { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is quotable.
        /// </summary>
        public bool? IsQuotable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is taxable.
        /// </summary>
        public bool? IsTaxable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sale.
        /// </summary>
        public bool? IsSale { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is free shipping.
        /// </summary>
        public bool? IsFreeShipping { get; set; }

        /// <summary>
        /// Gets or sets the available start date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? AvailableStartDate { get; set; }

        /// <summary>
        /// Gets or sets the available end date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? AvailableEndDate { get; set; }

        /// <summary>
        /// Gets or sets the stock quantity.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? StockQuantity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is unlimited stock.
        /// </summary>
        public bool IsUnlimitedStock { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow back order].
        /// </summary>
        public bool? AllowBackOrder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is discontinued.
        /// </summary>
        public bool? IsDiscontinued { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure.
        /// </summary>
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Weight { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Width { get; set; }

        /// <summary>
        /// Gets or sets the depth.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Depth { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        [DecimalPrecision(18, 4)]
        public decimal? Height { get; set; }

        /// <summary>
        /// Gets or sets the minimum quantity of product a customer must purchase the first time they buy this product.
        /// </summary>
        /// <value>The minimum purchase quantity.</value>
        [DecimalPrecision(18, 4)]
        public decimal? MinimumPurchaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets the minimum purchase qty if past purchased.
        /// </summary>
        /// <value>The minimum purchase quantity if past purchased.</value>
        [DecimalPrecision(18, 4)]
        public decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }

        /// <summary>
        /// Gets or sets the maximum quantity of product a customer may purchase the first time they buy this product.
        /// </summary>
        /// <value>The maximum purchase quantity.</value>
        [DecimalPrecision(18, 4)]
        public decimal? MaximumPurchaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets the maximum purchase quantity if past purchased.
        /// </summary>
        /// <value>The maximum purchase quantity if past purchased.</value>
        [DecimalPrecision(18, 4)]
        public decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }

        /// <summary>
        /// Gets or sets the KitParentSKU for purchase quantity
        /// </summary>
        /// <value>The kit parent key for quantity.</value>
        public string KitParentKeyForQuantity { get; set; }

        /// <summary>
        /// Gets or sets the purchase-adding quantity of the kit parent this product provides in the kit.
        /// </summary>
        /// <value>The kit quantity of parent.</value>
        [DecimalPrecision(18, 4)]
        public decimal? KitQuantityOfParent { get; set; }

        /// <summary>
        /// Gets or sets the kit capacity.
        /// </summary>
        /// <value>The kit capacity.</value>
        public string KitCapacity { get; set; }

        /// <summary>
        /// Gets or sets the kit base quantity price multiplier.
        /// </summary>
        /// <value>The kit base quantity price multiplier.</value>
        [DecimalPrecision(18, 5)]
        public decimal? KitBaseQuantityPriceMultiplier { get; set; }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        public int? SortOrder { get; set; }

        /// <summary>
        /// Gets or sets the product hash.
        /// </summary>
        [Index]
        public long? ProductHash { get; set; }

        /// <summary>
        /// Gets or sets the company ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Company")]
        public int? CompanyID { get; set; }

        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        public virtual Company Company { get; set; }

        /// <summary>
        /// Gets or sets the package ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Package")]
        public int? PackageID { get; set; }

        /// <summary>
        /// Gets or sets the package.
        /// </summary>
        [ForceMapLite]
        public virtual Package Package { get; set; }

        /// <summary>
        /// Gets or sets the type ID.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Type")]
        public int? TypeID { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ForceMapLite]
        public virtual ProductType Type { get; set; }

        /// <summary>
        /// The company products
        /// </summary>
        private ICollection<CompanyProduct> companyProducts;

        /// <summary>
        /// Gets or sets the company products.
        /// </summary>
        public virtual ICollection<CompanyProduct> CompanyProducts
        {
            // Unlike the nullable CompanyID column, which ties the product to at most one Company,
            // this set can hold any number of CompanyProduct entities.
            get { return this.companyProducts; }
            set { this.companyProducts = value; }
        }

        /// <summary>
        /// The inventories
        /// </summary>
        private ICollection<Inventory> inventories;

        /// <summary>
        /// Gets or sets the inventories.
        /// </summary>
        public virtual ICollection<Inventory> Inventories
        {
            // Inventory entities are kept apart from the StockQuantity and IsUnlimitedStock
            // columns on this class, and nothing here keeps the two in step.
            get { return this.inventories; }
            set { this.inventories = value; }
        }

        /// <summary>
        /// The favorites
        /// </summary>
        private ICollection<Favorite> favorites;

        /// <summary>
        /// Gets or sets the favorites.
        /// </summary>
        public virtual ICollection<Favorite> Favorites
        {
            // Favorites only ever holds what was loaded or added; the count of this set reflects
            // the loaded rows, not a stored total.
            get { return this.favorites; }
            set { this.favorites = value; }
        }

        /// <summary>
        /// The product associations
        /// </summary>
        private ICollection<ProductAssociation> productAssociations;

        /// <summary>
        /// Gets or sets the product associations.
        /// </summary>
        public virtual ICollection<ProductAssociation> ProductAssociations
        {
            // Each entry is a ProductAssociation that carries its own Quantity, UnitOfMeasure,
            // SortOrder and type, so those values describe the link rather than this product.
            get { return this.productAssociations; }
            set { this.productAssociations = value; }
        }

        /// <summary>
        /// The products associated with
        /// </summary>
        private ICollection<ProductAssociation> productsAssociatedWith;

        /// <summary>
        /// Gets or sets the products associated with.
        /// </summary>
        public virtual ICollection<ProductAssociation> ProductsAssociatedWith
        {
            // Same element type as ProductAssociations but a separate set, so code that needs
            // every association touching this product has to read both collections.
            get { return this.productsAssociatedWith; }
            set { this.productsAssociatedWith = value; }
        }

        /// <summary>
        /// The product attribute filter values
        /// </summary>
        private ICollection<ProductAttributeFilterValue> productAttributeFilterValues;

        /// <summary>
        /// Gets or sets the product attribute filter values.
        /// </summary>
        public virtual ICollection<ProductAttributeFilterValue> ProductAttributeFilterValues
        {
            // Returns whatever ProductAttributeFilterValue entities are loaded or added; the
            // backing HashSet keeps no order.
            get { return this.productAttributeFilterValues; }
            set { this.productAttributeFilterValues = value; }
        }

        /// <summary>
        /// The product files
        /// </summary>
        private ICollection<ProductFile> productFiles;

        /// <summary>
        /// Gets or sets the product files.
        /// </summary>
        public virtual ICollection<ProductFile> ProductFiles
        {
            // File entries come back in HashSet order, which is not the order they were added, so
            // any listing order has to come from data on the files.
            get { return this.productFiles; }
            set { this.productFiles = value; }
        }

        /// <summary>
        /// The product images
        /// </summary>
        private ICollection<ProductImage> productImages;

        /// <summary>
        /// Gets or sets the product images.
        /// </summary>
        public virtual ICollection<ProductImage> ProductImages
        {
            // The same holds for images: position in this set means nothing, so a display order
            // must come from the image entities rather than from enumeration.
            get { return this.productImages; }
            set { this.productImages = value; }
        }

        /// <summary>
        /// The product categories
        /// </summary>
        private ICollection<ProductCategory> productCategories;

        /// <summary>
        /// Gets or sets the product categories.
        /// </summary>
        public virtual ICollection<ProductCategory> ProductCategories
        {
            // Category links are entities of their own, so placing a product in a category means
            // adding a ProductCategory here, not setting a column on the product.
            get { return this.productCategories; }
            set { this.productCategories = value; }
        }

        /// <summary>
        /// The product inventory location sections
        /// </summary>
        private ICollection<ProductInventoryLocationSection> productInventoryLocationSections;

        /// <summary>
        /// Gets or sets the product inventory location sections.
        /// </summary>
        public virtual ICollection<ProductInventoryLocationSection> ProductInventoryLocationSections
        {
            // Returns the set of ProductInventoryLocationSection entities; like Inventories, these
            // rows are separate from the StockQuantity column.
            get { return this.productInventoryLocationSections; }
            set { this.productInventoryLocationSections = value; }
        }

        /// <summary>
        /// The product price points
        /// </summary>
        private ICollection<ProductPricePoint> productPricePoints;

        /// <summary>
        /// Gets or sets the product price points.
        /// </summary>
        public virtual ICollection<ProductPricePoint> ProductPricePoints
        {
            // Price points are rows of their own, separate from the PriceBase, PriceMsrp,
            // PriceReduction and PriceSale columns; this class does not derive one from the other.
            get { return this.productPricePoints; }
            set { this.productPricePoints = value; }
        }

        /// <summary>
        /// The product reviews
        /// </summary>
        private ICollection<ProductReview> productReviews;

        /// <summary>
        /// Gets or sets the product reviews.
        /// </summary>
        public virtual ICollection<ProductReview> ProductReviews
        {
            // Reviews load only on demand through this virtual property, so reading it outside a
            // live context returns just what was already loaded.
            get { return this.productReviews; }
            set { this.productReviews = value; }
        }

        /// <summary>
        /// The discount products
        /// </summary>
        private ICollection<DiscountProduct> discountProducts;

        /// <summary>
        /// Gets or sets the discount products.
        /// </summary>
        public virtual ICollection<DiscountProduct> DiscountProducts
        {
            // DiscountProducts, like PriceSale and IsSale, bears on price, but this class applies
            // no discount itself; it only exposes the linked entities.
            get { return this.discountProducts; }
            set { this.discountProducts = value; }
        }

        /// <summary>
        /// The sales order items
        /// </summary>
        private ICollection<SalesOrderItem> salesOrderItems;

        /// <summary>
        /// Gets or sets the sales order items.
        /// </summary>
        public virtual ICollection<SalesOrderItem> SalesOrderItems
        {
            // On first read with lazy loading enabled, this set is filled with every
            // SalesOrderItem tied to the product, which can be many rows for a product sold often.
            get { return this.salesOrderItems; }
            set { this.salesOrderItems = value; }
        }

        /// <summary>
        /// The manufacturer products
        /// </summary>
        private ICollection<ManufacturerProduct> manufacturerProducts;

        /// <summary>
        /// Gets or sets the manufacturer products.
        /// </summary>
        public virtual ICollection<ManufacturerProduct> ManufacturerProducts
        {
            // ManufacturerPartNumber is a plain column on this class and is separate from the
            // ManufacturerProduct entities returned here.
            get { return this.manufacturerProducts; }
            set { this.manufacturerProducts = value; }
        }

        /// <summary>
        /// The vendor products
        /// </summary>
        private ICollection<VendorProduct> vendorProducts;

        /// <summary>
        /// Gets or sets the vendor products.
        /// </summary>
        public virtual ICollection<VendorProduct> VendorProducts
        {
            // Vendor links are a separate set from manufacturer links, so one product can have any
            // number of each.
            get { return this.vendorProducts; }
            set { this.vendorProducts = value; }
        }

        /// <summary>
        /// The cart items
        /// </summary>
        private ICollection<CartItem> cartItems;

        /// <summary>
        /// Gets or sets the cart items.
        /// </summary>
        public virtual ICollection<CartItem> CartItems
        {
            // Cart lines that refer to this product; the set is not ordered and holds only loaded
            // or added items.
            get { return this.cartItems; }
            set { this.cartItems = value; }
        }

        /// <summary>
        /// The cart item variations
        /// </summary>
        private ICollection<CartItemVariation> cartItemVariations;

        /// <summary>
        /// Gets or sets the cart item variations.
        /// </summary>
        public virtual ICollection<CartItemVariation> CartItemVariations
        {
            // Kept apart from CartItems, so a product can be linked to carts both through CartItem
            // and through CartItemVariation entities.
            get { return this.cartItemVariations; }
            set { this.cartItemVariations = value; }
        }

        /// <summary>
        /// The purchase order item variations
        /// </summary>
        private ICollection<PurchaseOrderItemVariation> purchaseOrderItemVariations;

        /// <summary>
        /// Gets or sets the purchase order item variations.
        /// </summary>
        public virtual ICollection<PurchaseOrderItemVariation> PurchaseOrderItemVariations
        {
            // Purchase order variations form their own set and are unrelated in this class to the
            // sales order items above.
            get { return this.purchaseOrderItemVariations; }
            set { this.purchaseOrderItemVariations = value; }
        }

        /// <summary>
        /// The patient case items
        /// </summary>
        private ICollection<PatientCaseItem> patientCaseItems;

        /// <summary>
        /// Gets or sets the patient case items.
        /// </summary>
        public virtual ICollection<PatientCaseItem> PatientCaseItems
        {
            // Returns the PatientCaseItem set created in the constructor unless a caller or Entity
            // Framework has replaced it.
            get { return this.patientCaseItems; }
            set { this.patientCaseItems = value; }
        }

        /// <summary>
        /// The recall notice products
        /// </summary>
        private ICollection<RecallNoticeProduct> recallNoticeProducts;

        /// <summary>
        /// Gets or sets the recall notice products.
        /// </summary>
        public virtual ICollection<RecallNoticeProduct> RecallNoticeProducts
        {
            // Recall links are the last navigation set; like every collection here, it can be
            // replaced through the setter, including with null.
            get { return this.recallNoticeProducts; }
            set { this.recallNoticeProducts = value; }
        }
    }
}
