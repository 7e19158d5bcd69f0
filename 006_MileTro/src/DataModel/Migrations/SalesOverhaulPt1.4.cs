namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SalesOverhaulPt1 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.CartStatus",
                c => new
                    {
                        CartStatusID = c.Int(nullable: false, identity: true),
                        CartStatusName = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        DefaultFlag = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(),
                        SystemFlag = c.Int(nullable: false),
                        ArchivedFlag = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CartStatusID);
            
            CreateTable(
                "dbo.OrderStatus",
                c => new
                    {
                        OrderStatusID = c.Int(nullable: false, identity: true),
                        OrderStatusName = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        DefaultFlag = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(),
                        SystemFlag = c.String(),
                        AccountingTypeID = c.Int(nullable: false),
                        ArchivedFlag = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderStatusID);
            
            CreateTable(
                "dbo.OrderDirectTypes",
                c => new
                    {
                        OrderDirectTypeID = c.Int(nullable: false, identity: true),
                        OrderDirectTypeName = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        DefaultFlag = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        ArchivedFlag = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderDirectTypeID);
            
            CreateTable(
                "dbo.PaymentStatus",
                c => new
                    {
                        PaymentStatusID = c.Int(nullable: false, identity: true),
                        PaymentStatusName = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        DefaultFlag = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(),
                        SystemFlag = c.Int(nullable: false),
                        ArchivedFlag = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PaymentStatusID);
            
            CreateTable(
                "dbo.WorkOrderDirectTypes",
                c => new
                    {
                        WorkOrderDirectTypeID = c.Int(nullable: false, identity: true),
                        WorkOrderDirectTypeName = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        DefaultFlag = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        ArchivedFlag = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.WorkOrderDirectTypeID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.WorkOrderDirectTypes");
            DropTable("dbo.PaymentStatus");
            DropTable("dbo.OrderDirectTypes");
            DropTable("dbo.OrderStatus");
            DropTable("dbo.CartStatus");
        }
    }
}
