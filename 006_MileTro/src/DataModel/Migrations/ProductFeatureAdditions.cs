/*
 * Up adds stock, back-order, discontinued, unit of measure and purchase quantity limit columns to
 * both the product and variant tables, plus four kit columns to products only; Down removes each
 * one in exact reverse order, discarding the stored values.
 */
namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductFeatureAdditions : DbMigration
    {
        public override void Up()
        {
            // No nullable argument is passed, so every column here is nullable; existing product
            // rows simply hold NULL until set.
            AddColumn("Catalog.Product", "StockQuantity", c => c.Int());
            AddColumn("Catalog.Product", "AllowBackOrder", c => c.Boolean());
            AddColumn("Catalog.Product", "IsDiscontinued", c => c.Boolean());
            // String() sets no maximum length and is Unicode by default, so the column is
            // unbounded text.
            AddColumn("Catalog.Product", "UnitOfMeasure", c => c.String());
            AddColumn("Catalog.Product", "MinimumPurchaseQuantity", c => c.Int());
            // Each limit comes in a plain form and an IfPastPurchased form; both are independent
            // nullable integers here.
            AddColumn("Catalog.Product", "MinimumPurchaseQuantityIfPastPurchased", c => c.Int());
            AddColumn("Catalog.Product", "MaximumPurchaseQuantity", c => c.Int());
            AddColumn("Catalog.Product", "MaximumPurchaseQuantityIfPastPurchased", c => c.Int());
            // The four kit columns exist only on Catalog.Product; the variant block below omits
            // them.
            AddColumn("Catalog.Product", "KitParentKeyForQuantity", c => c.String());
            AddColumn("Catalog.Product", "KitQuantityOfParent", c => c.Int());
            AddColumn("Catalog.Product", "KitCapacity", c => c.String());
            // Precision 18 with scale 5 keeps five fractional digits and up to 13 integer digits,
            // e.g. 1.25000.
            AddColumn("Catalog.Product", "KitBaseQuantityPriceMultiplier", c => c.Decimal(precision: 18, scale: 5));
            // Variant columns repeat the first eight product columns with identical names and
            // types.
            AddColumn("Catalog.ProductVariant", "StockQuantity", c => c.Int());
            AddColumn("Catalog.ProductVariant", "AllowBackOrder", c => c.Boolean());
            AddColumn("Catalog.ProductVariant", "IsDiscontinued", c => c.Boolean());
            AddColumn("Catalog.ProductVariant", "UnitOfMeasure", c => c.String());
            AddColumn("Catalog.ProductVariant", "MinimumPurchaseQuantity", c => c.Int());
            AddColumn("Catalog.ProductVariant", "MinimumPurchaseQuantityIfPastPurchased", c => c.Int());
            AddColumn("Catalog.ProductVariant", "MaximumPurchaseQuantity", c => c.Int());
            AddColumn("Catalog.ProductVariant", "MaximumPurchaseQuantityIfPastPurchased", c => c.Int());
        }
        
        public override void Down()
        {
            // Drops run in the reverse of Up's order, variants first, so each step undoes the last
            // add still present.
            DropColumn("Catalog.ProductVariant", "MaximumPurchaseQuantityIfPastPurchased");
            DropColumn("Catalog.ProductVariant", "MaximumPurchaseQuantity");
            DropColumn("Catalog.ProductVariant", "MinimumPurchaseQuantityIfPastPurchased");
            DropColumn("Catalog.ProductVariant", "MinimumPurchaseQuantity");
            DropColumn("Catalog.ProductVariant", "UnitOfMeasure");
            DropColumn("Catalog.ProductVariant", "IsDiscontinued");
            DropColumn("Catalog.ProductVariant", "AllowBackOrder");
            DropColumn("Catalog.ProductVariant", "StockQuantity");
            DropColumn("Catalog.Product", "KitBaseQuantityPriceMultiplier");
            DropColumn("Catalog.Product", "KitCapacity");
            DropColumn("Catalog.Product", "KitQuantityOfParent");
            DropColumn("Catalog.Product", "KitParentKeyForQuantity");
            DropColumn("Catalog.Product", "MaximumPurchaseQuantityIfPastPurchased");
            DropColumn("Catalog.Product", "MaximumPurchaseQuantity");
            DropColumn("Catalog.Product", "MinimumPurchaseQuantityIfPastPurchased");
            DropColumn("Catalog.Product", "MinimumPurchaseQuantity");
            DropColumn("Catalog.Product", "UnitOfMeasure");
            DropColumn("Catalog.Product", "IsDiscontinued");
            DropColumn("Catalog.Product", "AllowBackOrder");
            DropColumn("Catalog.Product", "StockQuantity");
        }
    }
}
