namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ShipCarrierAddress : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ShipCarrierAddress));
        
        public override void Up()
        {
            DropForeignKey("Shipping.ShipCarrier", "RegionID", "Geography.Region");
            DropIndex("Shipping.ShipCarrier", new[] {"RegionID"});
            AddColumn("Shipping.ShipCarrier", "AddressID", c => c.Int());
            AddForeignKey("Shipping.ShipCarrier", "AddressID", "Geography.Address", "ID");
            CreateIndex("Shipping.ShipCarrier", "AddressID");
            RenameColumn(table: "Shipping.ShipCarrier", name: "smalldatetime", newName: "PickupTime");
            AlterColumn("Shipping.ShipCarrier", "PickupTime", c => c.DateTime(storeType: "smalldatetime"));
            DropColumn("Shipping.ShipCarrier", "AddressLine1");
            DropColumn("Shipping.ShipCarrier", "AddressLine2");
            DropColumn("Shipping.ShipCarrier", "AddressLine3");
            DropColumn("Shipping.ShipCarrier", "City");
            DropColumn("Shipping.ShipCarrier", "PostalCode");
            DropColumn("Shipping.ShipCarrier", "RegionID");
        }
        
        public override void Down()
        {
            AddColumn("Shipping.ShipCarrier", "RegionID", c => c.Int());
            AddColumn("Shipping.ShipCarrier", "PostalCode", c => c.String(maxLength: 20, unicode: false));
            AddColumn("Shipping.ShipCarrier", "City", c => c.String(maxLength: 100, unicode: false));
            AddColumn("Shipping.ShipCarrier", "AddressLine3", c => c.String(maxLength: 500, unicode: false));
            AddColumn("Shipping.ShipCarrier", "AddressLine2", c => c.String(maxLength: 500, unicode: false));
            AddColumn("Shipping.ShipCarrier", "AddressLine1", c => c.String(maxLength: 500, unicode: false));
            DropForeignKey("Shipping.ShipCarrier", "AddressID", "Geography.Address");
            DropIndex("Shipping.ShipCarrier", new[] {"AddressID"});
            AlterColumn("Shipping.ShipCarrier", "PickupTime", c => c.DateTime());
            DropColumn("Shipping.ShipCarrier", "AddressID");
            RenameColumn(table: "Shipping.ShipCarrier", name: "PickupTime", newName: "smalldatetime");
            CreateIndex("Shipping.ShipCarrier", "RegionID");
            AddForeignKey("Shipping.ShipCarrier", "RegionID", "Geography.Region", "ID");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201605141835075_ShipCarrierAddress"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
