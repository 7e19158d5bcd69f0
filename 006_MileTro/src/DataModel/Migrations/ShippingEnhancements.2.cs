namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ShippingEnhancements : DbMigration, IMigrationMetadata
    {
        public override void Down()
        {
            DropIndex("Shipping.UPSEndOfDay", new[] { "Active" });
            DropIndex("Shipping.UPSEndOfDay", new[] { "UpdatedDate" });
            DropIndex("Shipping.UPSEndOfDay", new[] { "CustomKey" });
            Sql("UPDATE Ordering.SalesOrder SET ActualShipDate = CreatedDate WHERE ActualShipDate IS NULL");
            AlterColumn("Ordering.SalesOrder", "ActualShipDate", c => c.DateTime(nullable: false));
            Sql("UPDATE Ordering.SalesOrder SET RequestedShipDate = CreatedDate WHERE RequestedShipDate IS NULL");
            AlterColumn("Ordering.SalesOrder", "RequestedShipDate", c => c.DateTime(nullable: false));
            Sql("UPDATE Ordering.SalesOrder SET RequiredShipDate = CreatedDate WHERE RequiredShipDate IS NULL");
            AlterColumn("Ordering.SalesOrder", "RequiredShipDate", c => c.DateTime(nullable: false));
            Sql("UPDATE Ordering.SalesOrder SET OrderCommitmentDate = CreatedDate WHERE OrderCommitmentDate IS NULL");
            AlterColumn("Ordering.SalesOrder", "OrderCommitmentDate", c => c.DateTime(nullable: false));
            Sql("UPDATE Ordering.SalesOrder SET OrderApprovedDate = CreatedDate WHERE OrderApprovedDate IS NULL");
            AlterColumn("Ordering.SalesOrder", "OrderApprovedDate", c => c.DateTime(nullable: false));
            DropColumn("Shipping.Shipment", "Destination");
            DropTable("Shipping.UPSEndOfDay");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201602081800497_ShippingEnhancements"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ShippingEnhancements));
    }
}
