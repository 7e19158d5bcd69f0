/*
 * Adds a nullable vendor purchase amount and switches five attribute Value columns to non-Unicode
 * strings; Down reverses the steps in mirror order.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SalesOverhaulPt5 : DbMigration
    {
        public override void Up()
        {
            // decimal(18,2) allows 16 digits before the point; existing vendors get null.
            AddColumn("Vendors.Vendor", "RecommendedPurchaseOrderDollarAmount", c => c.Decimal(precision: 18, scale: 2));
            // unicode: false with no max length maps to varchar(max) on SQL Server, so characters
            // outside the column's code page may not survive the conversion.
            AlterColumn("Invoicing.SalesInvoiceAttribute", "Value", c => c.String(unicode: false));
            AlterColumn("Purchasing.PurchaseOrderItemAttribute", "Value", c => c.String(unicode: false));
            AlterColumn("Ordering.SalesOrderItemAttribute", "Value", c => c.String(unicode: false));
            AlterColumn("Invoicing.SalesInvoiceItemAttribute", "Value", c => c.String(unicode: false));
            AlterColumn("Purchasing.PurchaseOrderAttribute", "Value", c => c.String(unicode: false));
        }
        
        public override void Down()
        {
            AlterColumn("Purchasing.PurchaseOrderAttribute", "Value", c => c.String());
            AlterColumn("Invoicing.SalesInvoiceItemAttribute", "Value", c => c.String());
            AlterColumn("Ordering.SalesOrderItemAttribute", "Value", c => c.String());
            AlterColumn("Purchasing.PurchaseOrderItemAttribute", "Value", c => c.String());
            AlterColumn("Invoicing.SalesInvoiceAttribute", "Value", c => c.String());
            // Dropping the column discards any amounts stored since Up ran.
            DropColumn("Vendors.Vendor", "RecommendedPurchaseOrderDollarAmount");
        }
    }
}
