namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate_4pt2));
        
        string IMigrationMetadata.Id
        {
            get { return "201702010509308_InitialCreate_4pt2"; }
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
            CreateTable(
                "dbo.Order",
                c => new
                    {
                        OrderID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsSubmitted = c.Boolean(nullable: false),
                        StatusOrigin = c.Int(nullable: false),
                        StatusSubmitted = c.Guid(),
                        SubmittedDate = c.DateTime(storeType: "smalldatetime"),
                        OrderTypeID = c.Int(nullable: false),
                        BillingAddressReverseMigrationID = c.Int(),
                        ShippingAddressReverseMigrationID = c.Int(),
                    })
                .PrimaryKey(t => t.OrderID);
            
            CreateTable(
                "dbo.OrderNote",
                c => new
                    {
                        OrderNoteID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsAutomatedMessage = c.Boolean(nullable: false),
                        Notes = c.String(maxLength: 2500),
                        EmployeeID = c.Int(nullable: false),
                        OrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderNoteID);
            
            CreateTable(
                "dbo.OrderDiscountOrderItem",
                c => new
                    {
                        OrderDiscountOrderItemID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        OrderItemID = c.Int(nullable: false),
                        OrderDiscountID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderDiscountOrderItemID);
            
            CreateTable(
                "dbo.OrderPackage",
                c => new
                    {
                        OrderPackageID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        OrderPackageNumber = c.String(maxLength: 256, unicode: false),
                        ParcelShopLocationNumber = c.String(unicode: false),
                        Weight = c.Decimal(nullable: false, precision: 18, scale: 4),
                        NumberOfItems = c.Int(nullable: false),
                        ShipDate = c.DateTime(),
                        ExpectedDeliveryDate = c.DateTime(),
                        OrderShipmentMethodID = c.Int(nullable: false),
                        IsShipped = c.Boolean(nullable: false),
                        NumberOfPrints = c.Byte(nullable: false),
                        ReturnShipment = c.Boolean(nullable: false),
                        OrderID = c.Int(nullable: false),
                        OrderPackageTrackingTypeID = c.Int(nullable: false),
                        IsDelivered = c.Boolean(nullable: false),
                        ShippingGroupLookupIDWarehouse = c.Int(nullable: false),
                        OrderStatusIDLocal = c.Int(nullable: false),
                        OrderShipmentID = c.Int(),
                    })
                .PrimaryKey(t => t.OrderPackageID);
            
            CreateTable(
                "dbo.OrderHistory",
                c => new
                    {
                        OrderHistoryID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        OrderHistoryEventID = c.Int(nullable: false),
                        OrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderHistoryID);
            
            CreateTable(
                "dbo.OrderCustomer",
                c => new
                    {
                        OrderCustomerID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        CustomerNumber = c.Int(nullable: false),
                        OrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderCustomerID);
            
            CreateTable(
                "dbo.OrderStatus",
                c => new
                    {
                        OrderStatusID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        Origin = c.Boolean(nullable: false),
                        OrderStatusCode = c.String(nullable: false, maxLength: 20),
                        OrderMusterChangeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderStatusID);
            
            CreateTable(
                "dbo.OrderPackageDimension",
                c => new
                    {
                        OrderPackageDimensionID = c.Int(nullable: false, identity: true),
                        OrderCode = c.String(maxLength: 128, unicode: false),
                        CreateDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Height = c.Int(nullable: false),
                        OrderPackageID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderPackageDimensionID);
        }
        
        public override void Down()
        {
            DropTable("dbo.OrderPackageDimension");
            DropTable("dbo.OrderPackage");
            DropTable("dbo.OrderHistory");
            DropTable("dbo.OrderDiscountOrderItem");
            DropTable("dbo.OrderCustomer");
            DropTable("dbo.OrderStatus");
            DropTable("dbo.OrderNote");
            DropTable("dbo.Order");
        }
    }
}
