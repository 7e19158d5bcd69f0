namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AddAlternateProductOnSalesItems : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddAlternateProductOnSalesItems));
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201608131927212_AddAlternateProductOnSalesItems"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropForeignKey("Shopping.CartItem", "ProductID", "Products.Product");
            DropForeignKey("Patients.PatientCaseItem", "ProductID", "Products.Product");
            DropForeignKey("Ordering.SalesOrderItem", "ProductID", "Products.Product");
            AddColumn("Shopping.CartItem", "AltProductID", c => c.Int());
            AddColumn("Shopping.CartItem", "Product_ID", c => c.Int());
            AddColumn("Purchasing.PurchaseOrderItem", "AltProductID", c => c.Int());
            AddColumn("Ordering.SalesOrderItem", "AltProductID", c => c.Int());
            AddColumn("Ordering.SalesOrderItem", "Product_ID", c => c.Int());
            AddColumn("Patients.PatientCaseItem", "AltProductID", c => c.Int());
            AddColumn("Patients.PatientCaseItem", "Product_ID", c => c.Int());
            AddColumn("Quoting.SalesQuoteItem", "AltProductID", c => c.Int());
            AddColumn("Invoicing.SalesInvoiceItem", "AltProductID", c => c.Int());
            CreateIndex("Shopping.CartItem", "AltProductID");
            CreateIndex("Shopping.CartItem", "Product_ID");
            CreateIndex("Purchasing.PurchaseOrderItem", "AltProductID");
            CreateIndex("Ordering.SalesOrderItem", "AltProductID");
            CreateIndex("Ordering.SalesOrderItem", "Product_ID");
            CreateIndex("Patients.PatientCaseItem", "AltProductID");
            CreateIndex("Patients.PatientCaseItem", "Product_ID");
            CreateIndex("Quoting.SalesQuoteItem", "AltProductID");
            CreateIndex("Invoicing.SalesInvoiceItem", "AltProductID");
            AddForeignKey("Shopping.CartItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Purchasing.PurchaseOrderItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Ordering.SalesOrderItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Patients.PatientCaseItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Quoting.SalesQuoteItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Invoicing.SalesInvoiceItem", "AltProductID", "Products.Product", "ID");
            AddForeignKey("Shopping.CartItem", "Product_ID", "Products.Product", "ID");
            AddForeignKey("Patients.PatientCaseItem", "Product_ID", "Products.Product", "ID");
            AddForeignKey("Ordering.SalesOrderItem", "Product_ID", "Products.Product", "ID");
        }
        
        public override void Down()
        {
            DropForeignKey("Ordering.SalesOrderItem", "Product_ID", "Products.Product");
            DropForeignKey("Patients.PatientCaseItem", "Product_ID", "Products.Product");
            DropForeignKey("Shopping.CartItem", "Product_ID", "Products.Product");
            DropForeignKey("Invoicing.SalesInvoiceItem", "AltProductID", "Products.Product");
            DropForeignKey("Quoting.SalesQuoteItem", "AltProductID", "Products.Product");
            DropForeignKey("Patients.PatientCaseItem", "AltProductID", "Products.Product");
            DropForeignKey("Ordering.SalesOrderItem", "AltProductID", "Products.Product");
            DropForeignKey("Purchasing.PurchaseOrderItem", "AltProductID", "Products.Product");
            DropForeignKey("Shopping.CartItem", "AltProductID", "Products.Product");
            DropIndex("Invoicing.SalesInvoiceItem", new[] { "AltProductID" });
            DropIndex("Quoting.SalesQuoteItem", new[] { "AltProductID" });
            DropIndex("Patients.PatientCaseItem", new[] { "Product_ID" });
            DropIndex("Patients.PatientCaseItem", new[] { "AltProductID" });
            DropIndex("Ordering.SalesOrderItem", new[] { "Product_ID" });
            DropIndex("Ordering.SalesOrderItem", new[] { "AltProductID" });
            DropIndex("Purchasing.PurchaseOrderItem", new[] { "AltProductID" });
            DropIndex("Shopping.CartItem", new[] { "Product_ID" });
            DropIndex("Shopping.CartItem", new[] { "AltProductID" });
            DropColumn("Invoicing.SalesInvoiceItem", "AltProductID");
            DropColumn("Quoting.SalesQuoteItem", "AltProductID");
            DropColumn("Patients.PatientCaseItem", "Product_ID");
            DropColumn("Patients.PatientCaseItem", "AltProductID");
            DropColumn("Ordering.SalesOrderItem", "Product_ID");
            DropColumn("Ordering.SalesOrderItem", "AltProductID");
            DropColumn("Purchasing.PurchaseOrderItem", "AltProductID");
            DropColumn("Shopping.CartItem", "Product_ID");
            DropColumn("Shopping.CartItem", "AltProductID");
            AddForeignKey("Ordering.SalesOrderItem", "ProductID", "Products.Product", "ID");
            AddForeignKey("Patients.PatientCaseItem", "ProductID", "Products.Product", "ID");
            AddForeignKey("Shopping.CartItem", "ProductID", "Products.Product", "ID");
        }
    }
}
