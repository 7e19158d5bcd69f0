/*
 * Moves the fifteen product tables from the Catalog schema to a Products schema and adds a
 * non-nullable IsUnlimitedStock flag to Products.Product; Down reverses both. As in the category
 * migration, each direction drops every foreign key whose dependent table moves, transfers the
 * tables, then re-creates the keys under names built from the new schema. The migration id sorts
 * after the category migration's, so EF6 applies this one later and Categories.Category already
 * exists when it runs. Principals outside the move, such as Companies.Company, Shipping.Package,
 * Media.File and the remaining Catalog tables, keep their schemas.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ProductUnlimitedQuantity : DbMigration
    {
        /// <summary>
        /// DropForeignKey without a name looks up the constraint EF6 would have named FK_ plus
        /// dependent table, principal table and column, so each call must pass the tables as they
        /// were when that key was created. The keys are rebuilt afterwards so their names carry the
        /// Products schema, which is what Down passes when it drops them.
        /// </summary>
        public override void Up()
        {
            // Product references itself through ParentID, and ProductAssociation references
            // Product twice (PrimaryProductID and AssociatedProductID); each is a separate
            // constraint, dropped and re-created on its own.
            DropForeignKey("Catalog.Product", "ParentID", "Catalog.Product");
            DropForeignKey("Catalog.Product", "ProductTypeID", "Catalog.ProductType");
            DropForeignKey("Catalog.Product", "CompanyID", "Companies.Company");
            DropForeignKey("Catalog.Product", "PackageID", "Shipping.Package");
            DropForeignKey("Catalog.ProductAssociation", "PrimaryProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductAssociation", "AssociatedProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductAssociation", "ProductAssociationTypeID", "Catalog.ProductAssociationType");
            DropForeignKey("Catalog.ProductAssociationAttribute", "ProductAssociationID", "Catalog.ProductAssociation");
            DropForeignKey("Catalog.ProductAssociationAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Catalog.ProductAttribute", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Catalog.ProductAttributeFilterValue", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductAttributeFilterValue", "AttributeID", "Catalog.GeneralAttribute");
            // Synonym links hang off ProductAttribute rather than Product, so both the
            // ProductAttribute and Synonym keys of ProductAttributeSynonym are dropped here.
            DropForeignKey("Catalog.ProductAttributeSynonym", "ProductAttributeID", "Catalog.ProductAttribute");
            DropForeignKey("Catalog.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym");
            DropForeignKey("Catalog.ProductCategory", "ProductID", "Catalog.Product");
            // The principal is given as Catalog.Category although the category tables now live in
            // Categories: the category migration never dropped this key, and a schema transfer
            // does not rename constraints, so its name still carries Catalog.Category.
            DropForeignKey("Catalog.ProductCategory", "ProductCategoryID", "Catalog.Category");
            DropForeignKey("Catalog.ProductFile", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductFile", "FileID", "Media.File");
            DropForeignKey("Catalog.ProductImage", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductImage", "MediaLibraryID", "Media.Library");
            DropForeignKey("Catalog.ProductInventoryLocationSection", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductInventoryLocationSection", "InventoryLocationSectionID", "Catalog.InventoryLocationSection");
            DropForeignKey("Catalog.ProductPricePoint", "ProductID", "Catalog.Product");
            DropForeignKey("Catalog.ProductPricePoint", "PriceRoundingID", "Catalog.PriceRounding");
            DropForeignKey("Catalog.ProductPricePoint", "PricePointID", "Catalog.PricePoint");
            DropForeignKey("Catalog.ProductVariant", "ProductID", "Catalog.Product");
            // ProductImageID on ProductVariant points at Media.File and its FileID, not at the
            // ProductImage table; the re-created key below keeps that target.
            DropForeignKey("Catalog.ProductVariant", "ProductImageID", "Media.File");
            DropForeignKey("Catalog.ProductVariantAttribute", "ProductVariantID", "Catalog.ProductVariant");
            DropForeignKey("Catalog.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute");
            // Only the schema changes; columns and rows stay with each table. Every key involving
            // these tables is dropped above, so the order of the moves does not matter.
            MoveTable(name: "Catalog.Product", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAssociation", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAssociationAttribute", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAssociationType", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAttribute", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAttributeFilterValue", newSchema: "Products");
            MoveTable(name: "Catalog.ProductAttributeSynonym", newSchema: "Products");
            MoveTable(name: "Catalog.ProductCategory", newSchema: "Products");
            MoveTable(name: "Catalog.ProductImage", newSchema: "Products");
            MoveTable(name: "Catalog.ProductInventoryLocationSection", newSchema: "Products");
            MoveTable(name: "Catalog.ProductFile", newSchema: "Products");
            MoveTable(name: "Catalog.ProductPricePoint", newSchema: "Products");
            MoveTable(name: "Catalog.ProductType", newSchema: "Products");
            MoveTable(name: "Catalog.ProductVariant", newSchema: "Products");
            MoveTable(name: "Catalog.ProductVariantAttribute", newSchema: "Products");
            // Re-created keys name moved tables by Products and the others by their unchanged
            // schema. principalColumn is given because each principal's key column carries its own
            // name, for example Media.File's FileID for ProductVariant.ProductImageID. No
            // cascadeDelete argument is passed, so EF6 creates none of these with cascading
            // deletes.
            AddForeignKey("Products.Product", "ParentID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.Product", "ProductTypeID", "Products.ProductType", principalColumn: "ProductTypeID");
            AddForeignKey("Products.Product", "CompanyID", "Companies.Company", principalColumn: "CompanyID");
            AddForeignKey("Products.Product", "PackageID", "Shipping.Package", principalColumn: "PackageID");
            AddForeignKey("Products.ProductAssociation", "PrimaryProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductAssociation", "AssociatedProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductAssociation", "ProductAssociationTypeID", "Products.ProductAssociationType", principalColumn: "ProductAssociationTypeID");
            AddForeignKey("Products.ProductAssociationAttribute", "ProductAssociationID", "Products.ProductAssociation", principalColumn: "ProductAssociationID");
            AddForeignKey("Products.ProductAssociationAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Products.ProductAttribute", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Products.ProductAttributeFilterValue", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductAttributeFilterValue", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Products.ProductAttributeSynonym", "ProductAttributeID", "Products.ProductAttribute", principalColumn: "ProductAttributeID");
            AddForeignKey("Products.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym", principalColumn: "SynonymID");
            AddForeignKey("Products.ProductCategory", "ProductID", "Products.Product", principalColumn: "ProductID");
            // This key now names Categories.Category, where the category migration moved
            // categories, so its new name differs from the Catalog.Category-based one dropped
            // above.
            AddForeignKey("Products.ProductCategory", "ProductCategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Products.ProductFile", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductFile", "FileID", "Media.File", principalColumn: "FileID");
            AddForeignKey("Products.ProductImage", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductImage", "MediaLibraryID", "Media.Library", principalColumn: "MediaLibraryID");
            AddForeignKey("Products.ProductInventoryLocationSection", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductInventoryLocationSection", "InventoryLocationSectionID", "Catalog.InventoryLocationSection", principalColumn: "InventoryLocationSectionID");
            AddForeignKey("Products.ProductPricePoint", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductPricePoint", "PriceRoundingID", "Catalog.PriceRounding", principalColumn: "PriceRoundingID");
            AddForeignKey("Products.ProductPricePoint", "PricePointID", "Catalog.PricePoint", principalColumn: "PricePointID");
            AddForeignKey("Products.ProductVariant", "ProductID", "Products.Product", principalColumn: "ProductID");
            AddForeignKey("Products.ProductVariant", "ProductImageID", "Media.File", principalColumn: "FileID");
            AddForeignKey("Products.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Products.ProductVariantAttribute", "ProductVariantID", "Products.ProductVariant", principalColumn: "ProductVariantID");
            // No default is given, yet existing product rows still need a value for a non-nullable
            // column; EF6's SQL Server generator then supplies the CLR default, so every existing
            // product starts with false and keeps limited stock until changed.
            AddColumn("Products.Product", "IsUnlimitedStock", c => c.Boolean(nullable: false));
        }
        
        /// <summary>
        /// Reverses Up: the column is dropped first, then every key is dropped with the Products
        /// names Up gave it, the tables go back to Catalog, and the keys are rebuilt with Catalog
        /// names.
        /// </summary>
        public override void Down()
        {
            // All IsUnlimitedStock values are lost; applying Up again sets every product back to
            // false.
            DropColumn("Products.Product", "IsUnlimitedStock");
            DropForeignKey("Products.Product", "ParentID", "Products.Product");
            DropForeignKey("Products.Product", "ProductTypeID", "Products.ProductType");
            DropForeignKey("Products.Product", "CompanyID", "Companies.Company");
            DropForeignKey("Products.Product", "PackageID", "Shipping.Package");
            DropForeignKey("Products.ProductAssociation", "PrimaryProductID", "Products.Product");
            DropForeignKey("Products.ProductAssociation", "AssociatedProductID", "Products.Product");
            DropForeignKey("Products.ProductAssociation", "ProductAssociationTypeID", "Products.ProductAssociationType");
            DropForeignKey("Products.ProductAssociationAttribute", "ProductAssociationID", "Products.ProductAssociation");
            DropForeignKey("Products.ProductAssociationAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Products.ProductAttribute", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Products.ProductAttributeFilterValue", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductAttributeFilterValue", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Products.ProductAttributeSynonym", "ProductAttributeID", "Products.ProductAttribute");
            DropForeignKey("Products.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym");
            DropForeignKey("Products.ProductCategory", "ProductID", "Products.Product");
            // Dropped with the Categories.Category principal that Up used when it re-created this
            // key.
            DropForeignKey("Products.ProductCategory", "ProductCategoryID", "Categories.Category");
            DropForeignKey("Products.ProductFile", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductFile", "FileID", "Media.File");
            DropForeignKey("Products.ProductImage", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductImage", "MediaLibraryID", "Media.Library");
            DropForeignKey("Products.ProductInventoryLocationSection", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductInventoryLocationSection", "InventoryLocationSectionID", "Catalog.InventoryLocationSection");
            DropForeignKey("Products.ProductPricePoint", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductPricePoint", "PriceRoundingID", "Catalog.PriceRounding");
            DropForeignKey("Products.ProductPricePoint", "PricePointID", "Catalog.PricePoint");
            DropForeignKey("Products.ProductVariant", "ProductID", "Products.Product");
            DropForeignKey("Products.ProductVariant", "ProductImageID", "Media.File");
            DropForeignKey("Products.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Products.ProductVariantAttribute", "ProductVariantID", "Products.ProductVariant");
            // Moves run in a different order from Up, which has no effect because no key involving
            // these tables is left at this point.
            MoveTable(name: "Products.ProductPricePoint", newSchema: "Catalog");
            MoveTable(name: "Products.ProductCategory", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAttributeSynonym", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAttribute", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAttributeFilterValue", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAssociationType", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAssociationAttribute", newSchema: "Catalog");
            MoveTable(name: "Products.ProductAssociation", newSchema: "Catalog");
            MoveTable(name: "Products.ProductInventoryLocationSection", newSchema: "Catalog");
            MoveTable(name: "Products.ProductVariantAttribute", newSchema: "Catalog");
            MoveTable(name: "Products.ProductFile", newSchema: "Catalog");
            MoveTable(name: "Products.ProductImage", newSchema: "Catalog");
            MoveTable(name: "Products.ProductVariant", newSchema: "Catalog");
            MoveTable(name: "Products.Product", newSchema: "Catalog");
            MoveTable(name: "Products.ProductType", newSchema: "Catalog");
            // Every moved table is named by Catalog again; principals that never moved keep their
            // own schemas, exactly as in Up.
            AddForeignKey("Catalog.Product", "ParentID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.Product", "ProductTypeID", "Catalog.ProductType", principalColumn: "ProductTypeID");
            AddForeignKey("Catalog.Product", "CompanyID", "Companies.Company", principalColumn: "CompanyID");
            AddForeignKey("Catalog.Product", "PackageID", "Shipping.Package", principalColumn: "PackageID");
            AddForeignKey("Catalog.ProductAssociation", "PrimaryProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductAssociation", "AssociatedProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductAssociation", "ProductAssociationTypeID", "Catalog.ProductAssociationType", principalColumn: "ProductAssociationTypeID");
            AddForeignKey("Catalog.ProductAssociationAttribute", "ProductAssociationID", "Catalog.ProductAssociation", principalColumn: "ProductAssociationID");
            AddForeignKey("Catalog.ProductAssociationAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Catalog.ProductAttribute", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Catalog.ProductAttributeFilterValue", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductAttributeFilterValue", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Catalog.ProductAttributeSynonym", "ProductAttributeID", "Catalog.ProductAttribute", principalColumn: "ProductAttributeID");
            AddForeignKey("Catalog.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym", principalColumn: "SynonymID");
            AddForeignKey("Catalog.ProductCategory", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            // The principal stays Categories.Category because this Down does not move the category
            // tables; they return to Catalog only through the category migration's Down, which
            // runs after this one when both are rolled back.
            // The name is the Catalog.Category-based one that Up drops, so Up can run again.
            AddForeignKey("Catalog.ProductCategory", "ProductCategoryID", "Categories.Category", principalColumn: "CategoryID", name: "FK_Catalog.ProductCategory_Catalog.Category_ProductCategoryID");
            AddForeignKey("Catalog.ProductFile", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductFile", "FileID", "Media.File", principalColumn: "FileID");
            AddForeignKey("Catalog.ProductImage", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductImage", "MediaLibraryID", "Media.Library", principalColumn: "MediaLibraryID");
            AddForeignKey("Catalog.ProductInventoryLocationSection", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductInventoryLocationSection", "InventoryLocationSectionID", "Catalog.InventoryLocationSection", principalColumn: "InventoryLocationSectionID");
            AddForeignKey("Catalog.ProductPricePoint", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductPricePoint", "PriceRoundingID", "Catalog.PriceRounding", principalColumn: "PriceRoundingID");
            AddForeignKey("Catalog.ProductPricePoint", "PricePointID", "Catalog.PricePoint", principalColumn: "PricePointID");
            AddForeignKey("Catalog.ProductVariant", "ProductID", "Catalog.Product", principalColumn: "ProductID");
            AddForeignKey("Catalog.ProductVariant", "ProductImageID", "Media.File", principalColumn: "FileID");
            // The two ProductVariantAttribute keys appear in the reverse order of Up's; each call
            // creates an independent constraint, so the order has no effect.
            AddForeignKey("Catalog.ProductVariantAttribute", "ProductVariantID", "Catalog.ProductVariant", principalColumn: "ProductVariantID");
            AddForeignKey("Catalog.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
        }
    }
}
