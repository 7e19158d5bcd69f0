namespace MileTro.DataModel.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class _4pt2_Fixes_01 : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_4pt2_Fixes_01));
        
        string IMigrationMetadata.Id {
            get { return "201511152242253_4pt2_Fixes_01"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up() {
            /* Company */
            this.CreateIndex("Companies.Company", "CustomKey");
            this.CreateIndex("Companies.Company", "Active");

            /* Vendor */
            this.AddColumn("Vendors.Vendor", "Phone", c => c.String(maxLength: 64, nullable: false));
            this.AddColumn("Vendors.Vendor", "Email", c => c.String(maxLength: 256, nullable: false));
            this.Sql("UPDATE [Shipping].[Shipment] SET [Reference1] = ISNULL([Reference1], ''), [Reference2] = ISNULL([Reference2], ''), [Reference3] = ISNULL([Reference3], ''), [TrackingNumber] = ISNULL([TrackingNumber], '')");
            this.Sql("UPDATE [Vendors].[Vendor] SET [Fax] = ISNULL([Fax], '')");
            this.AlterColumn("Shipping.Shipment", "Reference1", c => c.String(maxLength: 100, nullable: false));
            this.AlterColumn("Shipping.Shipment", "Reference2", c => c.String(maxLength: 100, nullable: false));
            this.AlterColumn("Shipping.Shipment", "Reference3", c => c.String(maxLength: 100, nullable: false));
            this.AlterColumn("Shipping.Shipment", "TrackingNumber", c => c.String(maxLength: 100, nullable: false));
            this.AlterColumn("Vendors.Vendor", "Fax", c => c.String(maxLength: 64, nullable: false));
            this.CreateIndex("Vendors.Vendor", "Phone");
            this.CreateIndex("Vendors.Vendor", "Fax");
            this.CreateIndex("Vendors.Vendor", "Email");
            this.Sql("UPDATE [Vendors].[Vendor] SET [Phone] = ISNULL([Telephone], ''), [Email] = LEFT(ISNULL([EmailAddress], ''), 256)");
            this.DropColumn("Vendors.Vendor", "Telephone");
            this.DropColumn("Vendors.Vendor", "EmailAddress");
        }
        
        public override void Down() {
            this.AddColumn("Vendors.Vendor", "EmailAddress", c => c.String(maxLength: 300));
            this.AddColumn("Vendors.Vendor", "Telephone", c => c.String(maxLength: 20));
            this.Sql("UPDATE [Vendors].[Vendor] SET [Telephone] = LEFT([Phone], 20), [EmailAddress] = [Email]");
            this.DropIndex("Vendors.Vendor", new[] { "Email" });
            this.DropIndex("Vendors.Vendor", new[] { "Fax" });
            this.DropIndex("Vendors.Vendor", new[] { "Phone" });
            this.DropIndex("Companies.Company", new[] { "Active" });
            this.DropIndex("Companies.Company", new[] { "CustomKey" });
            this.AlterColumn("Vendors.Vendor", "Fax", c => c.String(maxLength: 20));
            this.AlterColumn("Shipping.Shipment", "TrackingNumber", c => c.String(maxLength: 100));
            this.AlterColumn("Shipping.Shipment", "Reference3", c => c.String(maxLength: 100));
            this.AlterColumn("Shipping.Shipment", "Reference2", c => c.String(maxLength: 100));
            this.AlterColumn("Shipping.Shipment", "Reference1", c => c.String(maxLength: 100));
            this.DropColumn("Vendors.Vendor", "Email");
            this.DropColumn("Vendors.Vendor", "Phone");
        }
    }
}
