namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ShippingEnhancements : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ShippingEnhancements));

        string IMigrationMetadata.Id
        {
            get { return "201601021156476_ShippingEnhancements"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            this.AddColumn("dbo.Shipments", "OrderedDateTime", c => c.DateTime(nullable: false));
            this.AddColumn("dbo.Shipments", "ExpectedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "BookedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "LabelCreatedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "PackageStagedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "PackageShippedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "PackageReceivedDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "PackageStoredDateTime", c => c.DateTime());
            this.AddColumn("dbo.Shipments", "CreatedByUserName", c => c.String(maxLength: 255, unicode: false));
            this.AddColumn("dbo.Shipments", "CreatedDateTime", c => c.DateTime(nullable: false));
            this.AddColumn("dbo.Shipments", "LastUpdatedByUserName", c => c.String(maxLength: 255, unicode: false));
            this.AddColumn("dbo.Shipments", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.Shipments", "LastUpdatedDateTime");
            this.DropColumn("dbo.Shipments", "LastUpdatedByUserName");
            this.DropColumn("dbo.Shipments", "CreatedDateTime");
            this.DropColumn("dbo.Shipments", "CreatedByUserName");
            this.DropColumn("dbo.Shipments", "PackageStoredDateTime");
            this.DropColumn("dbo.Shipments", "PackageReceivedDateTime");
            this.DropColumn("dbo.Shipments", "PackageShippedDateTime");
            this.DropColumn("dbo.Shipments", "PackageStagedDateTime");
            this.DropColumn("dbo.Shipments", "LabelCreatedDateTime");
            this.DropColumn("dbo.Shipments", "BookedDateTime");
            this.DropColumn("dbo.Shipments", "ExpectedDateTime");
            this.DropColumn("dbo.Shipments", "OrderedDateTime");
        }
    }
}
