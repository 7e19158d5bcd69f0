namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ProductAndVendorHashes : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("Products.Product", "ProductHash", c => c.Long());
            AddColumn("Vendors.Vendor", "VendorHash", c => c.Long());
            CreateIndex("Products.Product", "ProductHash");
            CreateIndex("Vendors.Vendor", "VendorHash");
        }
        
        public override void Down()
        {
            DropIndex("Vendors.Vendor", new[] { "VendorHash" });
            DropIndex("Products.Product", new[] { "ProductHash" });
            DropColumn("Vendors.Vendor", "VendorHash");
            DropColumn("Products.Product", "ProductHash");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201605181935557_ProductAndVendorHashes"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(ProductAndVendorHashes));
    }
}
