namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class VendorManufacturers : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "Vendors.VendorManufacturer",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        ManufacturerID = c.Int(nullable: false),
                        VendorID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Manufacturers.Manufacturer", t => t.ManufacturerID, cascadeDelete: true)
                .ForeignKey("Vendors.Vendor", t => t.VendorID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.ManufacturerID)
                .Index(t => t.VendorID);
            
        }
        
        public override void Down()
        {
            DropForeignKey("Vendors.VendorManufacturer", "VendorID", "Vendors.Vendor");
            DropForeignKey("Vendors.VendorManufacturer", "ManufacturerID", "Manufacturers.Manufacturer");
            DropIndex("Vendors.VendorManufacturer", new[] { "VendorID" });
            DropIndex("Vendors.VendorManufacturer", new[] { "ManufacturerID" });
            DropIndex("Vendors.VendorManufacturer", new[] { "Active" });
            DropIndex("Vendors.VendorManufacturer", new[] { "UpdatedDate" });
            DropIndex("Vendors.VendorManufacturer", new[] { "CustomKey" });
            DropTable("Vendors.VendorManufacturer");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201605300039418_VendorManufacturers"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(VendorManufacturers));
    }
}
