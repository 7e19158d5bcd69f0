using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace MileTro.DataModel.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        #region Migration Members

        #endregion
        #region Migration Methods

        public override void Up()
        {
            #region Create Portals
            CreateTable(
                "dbo.ewfPortals",
                c => new
                {
                    PortalID = c.Int(false, true),
                    UserCreated = c.String(maxLength: 128, unicode: false),
                    CreatedDate = c.DateTime(false, storeType: "smalldatetime"),
                    ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                    Active = c.Boolean(false),
                    HomePageUrl = c.String(maxLength: 256, unicode: false),
                    MetaDescription = c.String(unicode: false),
                    MetaKeywords = c.String(unicode: false),
                    ContactName = c.String(maxLength: 20),
                    ContactPhoneNumberHome = c.String(maxLength: 20),
                    ContactPhoneNumberWork = c.String(maxLength: 300),
                    SupportName = c.String(maxLength: 100),
                    SupportPhoneNumberHome = c.String(maxLength: 100),
                    SupportPhoneNumberWork = c.String(),
                    OfficeName = c.String(maxLength: 100),
                    AddressPhysical1 = c.String(maxLength: 300),
                    AddressShipping1 = c.String(maxLength: 100),
                    LogoFile = c.String(),
                    AddressMailing1 = c.String(maxLength: 100),
                    ShippingServiceMarkupDomestic = c.Decimal(precision: 18, scale: 4),
                    ShippingFixedRateDomestic = c.Boolean(false),
                    ShippingOrigin_GeoCountryId = c.Int(),
                    ShippingOrigin_GeoStateId = c.Int(),
                    ShippingOrigin_CityId = c.Int(),
                    ShippingOrigin_AddressId = c.Int(),
                    BillingContact_GeoCountryId = c.Int(),
                    BillingContact_GeoStateId = c.Int(),
                })
                .PrimaryKey(t => t.PortalID)
                .ForeignKey("dbo.ewfAddresses", t => t.ShippingOrigin_AddressId)
                .ForeignKey("dbo.ewfCities", t => t.ShippingOrigin_CityId)
                .ForeignKey("dbo.ewfGeoCountries", t => t.BillingContact_GeoCountryId)
                .ForeignKey("dbo.ewfGeoCountries", t => t.ShippingOrigin_GeoCountryId)
                .ForeignKey("dbo.ewfGeoStates", t => t.BillingContact_GeoStateId)
                .ForeignKey("dbo.ewfGeoStates", t => t.ShippingOrigin_GeoStateId)
                .Index(t => t.Active)
                .Index(t => t.PortalID, name: "UI_ewfPortals_PortalID")
                .Index(t => t.ShippingOrigin_GeoCountryId)
                .Index(t => t.ShippingOrigin_GeoStateId)
                .Index(t => t.ShippingOrigin_CityId)
                .Index(t => t.ShippingOrigin_AddressId)
                .Index(t => t.BillingContact_GeoCountryId)
                .Index(t => t.BillingContact_GeoStateId);

            #endregion

            #region Create Users
            CreateTable(
                    name: "dbo.Users",
                    columnsBuilder: b => new
                    {
                        UserId = b.Int(nullable: false, identity: true),
                        UserCreated = b.String(maxLength: 128, unicode: false),
                        CreatedDate = b.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = b.DateTime(storeType: "smalldatetime"),
                        Active = b.Boolean(nullable: false),
                        EmailAddress = b.String(maxLength: 256, unicode: false),
                        Password = b.String(unicode: false),
                    })
                .PrimaryKey(t => t.UserId)
                .Index(t => t.Active);
            #endregion

            #region Create ShoppingCarts
            CreateTable(
                    "dbo.ShoppingCarts",
                    c => new
                    {
                        ShoppingCartId = c.Int(false, true),
                        UserCreated = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(false),
                        ConfirmationCode = c.String(maxLength: 200, unicode: false),
                        Description = c.String(maxLength: 500, unicode: false),
                        PortalId = c.Int(false),
                    })
                .PrimaryKey(t => t.ShoppingCartId)
                .ForeignKey("dbo.ewfPortals", t => t.PortalId, cascadeDelete: true)
                .Index(t => t.Active)
                .Index(t => t.PortalId);

            #endregion

            #region Create OrderShipments
            CreateTable(
                    name: "dbo.OrderShipments",
                    columnsBuilder: b => new
                    {
                        OrderShipmentId = b.Int(false, true),
                        UserCreated = b.String(maxLength: 128, unicode: false),
                        CreatedDate = b.DateTime(false, storeType: "smalldatetime"),
                        ModifiedDate = b.DateTime(storeType: "smalldatetime"),
                        Active = b.Boolean(false),
                        TrackingCodeEncrypted = b.String(maxLength: 200, unicode: false),
                        Order_OrderConfirmationCode = b.String(maxLength: 500, unicode: false),
                        OrderId = b.Int(false),
                        Order_PaymentStatus = b.Int(false),
                        Order_OrderId = b.Int(),
                    })
                .PrimaryKey(t => t.OrderShipmentId)
                .ForeignKey("dbo.Orders", t => t.OrderId, cascadeDelete: true)
                .ForeignKey("dbo.Orders", t => t.Order_OrderId)
                .Index(t => t.Active)
                .Index(t => t.OrderShipmentId, name: "UI_ewfOrderShipments_OrderShipmentID")
                .Index(t => t.OrderId);
            #endregion

            #region Create AttributeSets
            CreateTable(
                name: "dbo.AttributeSets",
                columnsBuilder: b => new
                {
                    AttributeSetId = b.Int(false, true),
                    UserCreated = b.String(maxLength: 128, unicode: false),
                    CreatedDate = b.DateTime(false, storeType: "smalldatetime"),
                    ModifiedDate = b.DateTime(storeType: "smalldatetime"),
                    Active = b.Boolean(false),
                    Name = b.String(maxLength: 256, unicode: false),
                    Description = b.String(unicode: false),
                })
                .PrimaryKey(t => t.AttributeSetId)
                .Index(t => t.Active);
            #endregion

            #region Create CustomAttributes
            CreateTable(
                    name: "dbo.CustomAttributes",
                    columnsBuilder: b => new
                    {
                        AttributeId = b.Int(false, true),
                        UserCreated = b.String(maxLength: 128, unicode: false),
                        CreatedDate = b.DateTime(false, storeType: "smalldatetime"),
                        ModifiedDate = b.DateTime(storeType: "smalldatetime"),
                        Active = b.Boolean(false),
                        Name = b.String(maxLength: 1000, unicode: false),
                        DisplayOrder = b.Int(),
                        MaximumLength = b.Int(),
                        DefaultNumericValue = b.Decimal(precision: 18, scale: 0),
                        MinimumValue = b.Decimal(precision: 18, scale: 4),
                        MaximumValue = b.Decimal(precision: 18, scale: 4),
                        AttributeSetId = b.Int(),
                        AttributeValueTypeID = b.Int(false),
                        AttributeTypeId = b.Int(false),
                    })
                .PrimaryKey(t => t.AttributeId)
                .Index(t => t.Active)
                .Index(t => t.AttributeId, name: "UI_ewfCustomAttributes_AttributeID");

            #endregion

            #region Create CustomAttributeValues
            CreateTable(
                    name: "dbo.CustomAttributeValues",
                    columnsBuilder: b => new
                    {
                        CustomAttributeValueId = b.Int(false, true),
                        Active = b.Boolean(false),
                        CreatedDate = b.DateTime(false, 7, storeType: "smalldatetime"),
                        ModifiedDate = b.DateTime(storeType: "smalldatetime"),
                        IntegerValue = b.Int(),
                        TextValue = b.String(maxLength: 100, unicode: false),
                        AttributeId = b.Int(),
                    })
                .PrimaryKey(t => t.CustomAttributeValueId)
                .ForeignKey("dbo.CustomAttributes", t => t.AttributeId)
                .Index(t => t.Active)
                .Index(t => t.CustomAttributeValueId, name: "UI_ewfCustomAttributeValues_CustomAttributeValueID")
                .Index(t => t.AttributeId);

            #endregion
        }

        public override void Down()
        {
            #region Drop AttributeSets
            DropTable("dbo.AttributeSets");

            #endregion

            #region Drop CustomAttributeValues
            DropForeignKey("dbo.CustomAttributeValues", "AttributeId", "dbo.CustomAttributes");
            DropIndex("dbo.CustomAttributeValues", new[] { "AttributeId" });
            DropIndex("dbo.CustomAttributeValues", "UI_ewfCustomAttributeValues_CustomAttributeValueID");
            DropIndex("dbo.CustomAttributeValues", new[] { "Active" });
            DropTable("dbo.CustomAttributeValues");
            #endregion

            #region Drop CustomAttributes
            DropIndex("dbo.CustomAttributes", "UI_ewfCustomAttributes_AttributeID");
            DropIndex("dbo.CustomAttributes", new[] { "Active" });
            DropTable("dbo.CustomAttributes");
            #endregion

            #region Drop OrderShipments
            DropForeignKey("dbo.OrderShipments", "OrderId", "dbo.Orders");
            DropForeignKey("dbo.OrderShipments", "Order_OrderId", "dbo.Orders");
            DropForeignKey("dbo.OrderShipmentPackages", "OrderShipmentId", "dbo.OrderShipments");
            DropIndex("dbo.OrderShipments", new[] { "OrderId" });
            DropIndex("dbo.OrderShipments", "UI_ewfOrderShipments_OrderShipmentID");
            DropIndex("dbo.OrderShipments", new[] { "Active" });
            DropTable("dbo.OrderShipments");
            #endregion

            #region Drop ShoppingCarts
            DropForeignKey("dbo.PortalShoppingCarts", "WinningShoppingCartId", "dbo.ShoppingCarts");
            DropForeignKey("dbo.ewfPortals", "BillingContact_GeoStateId", "dbo.ewfGeoStates");
            DropForeignKey("dbo.ewfPortals", "BillingContact_GeoCountryId", "dbo.ewfGeoCountries");
            DropForeignKey("dbo.ShoppingCarts", "PortalId", "dbo.ewfPortals");
            DropIndex("dbo.ShoppingCarts", new[] { "PortalId" });
            DropIndex("dbo.ShoppingCarts", new[] { "Active" });
            DropTable("dbo.ShoppingCarts");
            #endregion

            #region Drop Portals
            DropForeignKey("dbo.ewfPortals", "ShippingOrigin_GeoStateId", "dbo.ewfGeoStates");
            DropForeignKey("dbo.ewfPortals", "ShippingOrigin_GeoCountryId", "dbo.ewfGeoCountries");
            DropForeignKey("dbo.ewfPortals", "ShippingOrigin_CityId", "dbo.ewfCities");
            DropForeignKey("dbo.ewfPortals", "ShippingOrigin_AddressId", "dbo.ewfAddresses");
            DropIndex("dbo.ewfPortals", new[] { "BillingContact_GeoStateId" });
            DropIndex("dbo.ewfPortals", new[] { "BillingContact_GeoCountryId" });
            DropIndex("dbo.ewfPortals", new[] { "ShippingOrigin_AddressId" });
            DropIndex("dbo.ewfPortals", new[] { "ShippingOrigin_CityId" });
            DropIndex("dbo.ewfPortals", new[] { "ShippingOrigin_GeoStateId" });
            DropIndex("dbo.ewfPortals", new[] { "ShippingOrigin_GeoCountryId" });
            DropIndex("dbo.ewfPortals", "UI_ewfPortals_PortalID");
            DropIndex("dbo.ewfPortals", new[] { "Active" });
            DropTable("dbo.ewfPortals");
            #endregion

            #region Drop Users
            DropIndex("dbo.Users", new[] { "Active" });
            DropTable("dbo.Users");
            #endregion
        }

        #endregion
    }
}
