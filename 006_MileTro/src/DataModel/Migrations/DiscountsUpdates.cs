namespace MileTro.DataModel.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DiscountsUpdates : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DiscountsUpdates));
        
        string IMigrationMetadata.Id {
            get { return "201511181851483_DiscountsUpdates"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up() {
            /* Discounts */
            this.AddColumn("Discounts.InvoiceItemDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.QuoteDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.QuoteItemDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.SalesOrderDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.SalesOrderItemDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.PurchaseOrderItemDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.PurchaseOrderDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.InvoiceDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down() {
            this.DropColumn("Discounts.InvoiceDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.PurchaseOrderDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.PurchaseOrderItemDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.SalesOrderItemDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.SalesOrderDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.QuoteItemDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.QuoteDiscounts", "DiscountTotal");
            this.DropColumn("Discounts.InvoiceItemDiscounts", "DiscountTotal");
        }
    }
}
