namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public partial class QuantitiesAsDecimals : DbMigration
    {
        public override void Up()
        {
            AlterColumn("Products.Product", "StockQuantity", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.Product", "MinimumPurchaseQuantity", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.Product", "MinimumPurchaseQuantityIfPastPurchased", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.Product", "MaximumPurchaseQuantity", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.Product", "MaximumPurchaseQuantityIfPastPurchased", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.Product", "KitQuantityOfParent", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Shopping.CartItem", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Shopping.CartItem", "QuantityBackOrdered", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Quoting.SalesQuoteItem", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Quoting.SalesQuoteItem", "QuantityBackOrdered", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Inventory.Inventory", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Purchasing.PurchaseOrderItem", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Purchasing.PurchaseOrderItem", "QuantityBackOrdered", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Ordering.SalesOrderItem", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Ordering.SalesOrderItem", "QuantityBackOrdered", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.ProductInventoryLocationSection", "Quantity", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.ProductInventoryLocationSection", "QuantityBroken", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Products.ProductAssociation", "Quantity", c => c.Decimal(precision: 18, scale: 4));
            AlterColumn("Invoicing.SalesInvoiceItem", "Quantity", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Invoicing.SalesInvoiceItem", "QuantityBackOrdered", c => c.Decimal(precision: 18, scale: 4));
        }
        
        public override void Down()
        {
            AlterColumn("Invoicing.SalesInvoiceItem", "QuantityBackOrdered", c => c.Int());
            AlterColumn("Invoicing.SalesInvoiceItem", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Products.ProductAssociation", "Quantity", c => c.Int());
            AlterColumn("Products.ProductInventoryLocationSection", "QuantityBroken", c => c.Int());
            AlterColumn("Products.ProductInventoryLocationSection", "Quantity", c => c.Int());
            AlterColumn("Ordering.SalesOrderItem", "QuantityBackOrdered", c => c.Int());
            AlterColumn("Ordering.SalesOrderItem", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Purchasing.PurchaseOrderItem", "QuantityBackOrdered", c => c.Int());
            AlterColumn("Purchasing.PurchaseOrderItem", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Inventory.Inventory", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Quoting.SalesQuoteItem", "QuantityBackOrdered", c => c.Int());
            AlterColumn("Quoting.SalesQuoteItem", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Shopping.CartItem", "QuantityBackOrdered", c => c.Int());
            AlterColumn("Shopping.CartItem", "Quantity", c => c.Int(nullable: false));
            AlterColumn("Products.Product", "KitQuantityOfParent", c => c.Int());
            AlterColumn("Products.Product", "MaximumPurchaseQuantityIfPastPurchased", c => c.Int());
            AlterColumn("Products.Product", "MaximumPurchaseQuantity", c => c.Int());
            AlterColumn("Products.Product", "MinimumPurchaseQuantityIfPastPurchased", c => c.Int());
            AlterColumn("Products.Product", "MinimumPurchaseQuantity", c => c.Int());
            AlterColumn("Products.Product", "StockQuantity", c => c.Int());
        }
    }
}
