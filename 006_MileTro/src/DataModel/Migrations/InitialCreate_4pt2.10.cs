/*
 * Adds seven tables to the database schema when Entity Framework applies this migration. Every
 * table starts with the same columns: an identity integer key, a non-Unicode AccountNumber of up
 * to 128 characters, a required CreatedDate, an optional ModifiedDate and a required Inactive
 * flag. Only primary keys are declared, so the integer ID columns that refer to other rows are
 * plain required columns with no foreign key or index created here. Because no constraint links
 * the tables, the order of the CreateTable calls carries no dependency.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate_4pt2 : DbMigration
    {
        /// <summary>
        /// Each CreateTable call only queues a create-table operation on the migration; Entity
        /// Framework turns the queued operations into SQL after Up returns, so nothing here touches
        /// the database directly.
        /// </summary>
        public override void Up()
        {
            // The only key is the surrogate Department_ShopperID, so nothing here stops the same
            // DepartmentID and ShopperID pair from being stored in more than one row.
            CreateTable(
                "dbo.Department_Shopper",
                c => new
                    {
                        Department_ShopperID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        DepartmentID = c.Int(nullable: false),
                        ShopperID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Department_ShopperID);
            
            // smalldatetime keeps dates only to the minute, so a sale start of 10:15:42 is stored
            // as 10:16 after SQL Server rounds the seconds. Both MSRP prices are decimal(18,4): at
            // most 14 digits before the point and 4 after, so the largest storable price is
            // 99999999999999.9999. ProductTypeID and BrandID must be set on every row, while
            // Baseline1 to Baseline6 may be null.
            CreateTable(
                "dbo.Product",
                c => new
                    {
                        ProductID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        ShortName = c.String(maxLength: 100),
                        ShortDescription = c.String(maxLength: 100),
                        TechDescription = c.String(maxLength: 100),
                        ShortTechDescription = c.String(maxLength: 100),
                        OnSaleStartDate = c.DateTime(storeType: "smalldatetime"),
                        OnSaleEndDate = c.DateTime(storeType: "smalldatetime"),
                        AvailableDate = c.DateTime(storeType: "smalldatetime"),
                        BasePriceMsrp = c.Decimal(precision: 18, scale: 4),
                        DiscountPriceMsrp = c.Decimal(precision: 18, scale: 4),
                        ProductTypeID = c.Int(nullable: false),
                        BrandID = c.Int(nullable: false),
                        Baseline1 = c.Int(),
                        Baseline2 = c.Int(),
                        Baseline3 = c.Int(),
                        Baseline4 = c.Int(),
                        Baseline5 = c.Int(),
                        Baseline6 = c.Int(),
                    })
                .PrimaryKey(t => t.ProductID);
            
            // Name is varchar(256), but Description has no length and becomes varchar(max);
            // RoleTypeID is required on every role.
            CreateTable(
                "dbo.Role",
                c => new
                    {
                        RoleID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        RoleTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RoleID);
            
            // PricePaid uses the same decimal(18,4) as the product prices, so it holds the same
            // range. OrderItemDate may be null even though CreatedDate may not, and every item
            // must carry an OrderID.
            CreateTable(
                "dbo.OrderItem",
                c => new
                    {
                        OrderItemID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        OrderItemDate = c.DateTime(storeType: "smalldatetime"),
                        PricePaid = c.Decimal(precision: 18, scale: 4),
                        OrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderItemID);
            
            // Description here has neither a length nor unicode: false, so unlike the other
            // description columns it is nvarchar(max). DateOccurred is required, while the event
            // dates in the other tables are optional.
            CreateTable(
                "dbo.Risk",
                c => new
                    {
                        RiskID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        Description = c.String(),
                        DateOccurred = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ShopperID = c.Int(nullable: false),
                        RiskTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RiskID);
            
            // Holds only the shared columns plus Name and Description, and has no integer column
            // that refers to another table.
            CreateTable(
                "dbo.BusinessUnit",
                c => new
                    {
                        BusinessUnitID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.BusinessUnitID);
            
            // Department has a Note column where the other named tables have Description; it is
            // varchar(max), so its length is not limited.
            CreateTable(
                "dbo.Department",
                c => new
                    {
                        DepartmentID = c.Int(nullable: false, identity: true),
                        AccountNumber = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Inactive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Note = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.DepartmentID);
            
        }
    }
}
