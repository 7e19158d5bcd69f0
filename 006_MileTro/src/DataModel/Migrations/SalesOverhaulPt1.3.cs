/*
 * Builds the basket part of the schema when the database moves forward and removes it again when
 * it moves back. Up creates ten tables, one CreateTable call each, with their columns, primary
 * key, foreign keys and indexes. Down undoes all of this in three passes: foreign keys, then
 * indexes, then tables. The class is partial, and its metadata half supplies the migration Id and
 * the stored model Target that Entity Framework records for this step, so both halves must keep
 * the same class name. Up and Down must stay mirror images, or a rollback fails on objects Up
 * never made or leaves some behind.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SalesOverhaulPt1 : DbMigration
    {
        /// <summary>
        /// Runs when the database is updated to this step or beyond. Every table starts with the
        /// same block of columns: an identity int ID as primary key, a required Guid, an IsActive
        /// flag, and created/modified audit pairs with required dates and optional user names of up
        /// to 255 characters. Foreign keys do not cascade unless marked cascadeDelete, and only
        /// those marked keys remove child rows when their parent is deleted.
        /// </summary>
        public override void Up()
        {
            // Actions belong to a basket, so deleting the basket deletes its actions. The link to
            // the method type does not cascade, so a method type cannot be deleted while any
            // action still points at it.
            CreateTable(
                "Ecommerce.BasketActions",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketID = c.Int(nullable: false),
                        Value = c.String(nullable: false, maxLength: 255),
                        BasketActionMethodTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.BasketActionMethodTypes", t => t.BasketActionMethodTypeID)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketID, cascadeDelete: true)
                .Index(t => t.BasketID)
                .Index(t => t.BasketActionMethodTypeID);
            
            // Lookup table of action method types. The unique index on Value rejects a second row
            // with the same Value, so a type can be found by Value alone, and Down drops the index
            // by the name given here. SortOrder has no uniqueness rule, so ties are allowed.
            CreateTable(
                "Ecommerce.BasketActionMethodTypes",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        Value = c.String(nullable: false, maxLength: 255),
                        DisplayName = c.String(nullable: false, maxLength: 255),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Value, unique: true, name: "AK_BasketActionMethodTypes_Value");
            
            // Event log per basket: deleting the basket removes its events. Each event must name
            // an existing order event type, and that type cannot be deleted while events use it.
            // FailureType is a plain nullable int with no foreign key, so any value or none is
            // accepted. The three text columns have no maxLength and so no length limit.
            CreateTable(
                "Ecommerce.BasketEvents",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketID = c.Int(nullable: false),
                        OrderEventTypeID = c.Int(nullable: false),
                        FailureType = c.Int(),
                        FailureMessage = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketID, cascadeDelete: true)
                .ForeignKey("Ecommerce.OrderEventTypes", t => t.OrderEventTypeID)
                .Index(t => t.BasketID)
                .Index(t => t.OrderEventTypeID);
            
            // The basket itself. Billing uses CountryID and RegionID and shipping uses
            // ShipToCountryID and ShipToRegionID, so Countries and dbo.States are each referenced
            // twice. Each region has a free-text RegionOther column beside it. Postal codes hold
            // at most nine characters, so 123456789 fits and a ten-character value does not.
            // PhoneNumber and EmailAddress are required and AccountID is optional.
            // PaymentMethodType is a bare int, while ShippingMethodTypeID must match a
            // ShippingMethodTypes row. None of these keys cascade, so a referenced country, state,
            // account, status or method cannot be deleted.
            CreateTable(
                "Ecommerce.Baskets",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        AccountID = c.Int(),
                        BillingFirstName = c.String(maxLength: 255),
                        BillingLastName = c.String(maxLength: 255),
                        BillingCompany = c.String(maxLength: 255),
                        BillingAddress1 = c.String(maxLength: 90),
                        BillingAddress2 = c.String(maxLength: 90),
                        BillingAddress3 = c.String(maxLength: 90),
                        BillingCity = c.String(maxLength: 255),
                        CountryID = c.Int(),
                        RegionID = c.Int(),
                        BillingRegionOther = c.String(maxLength: 100),
                        BillingPostalCode = c.String(maxLength: 9),
                        OrderStatusTypeID = c.Int(nullable: false),
                        ShipToDifferent = c.Boolean(nullable: false),
                        ShippingFirstName = c.String(maxLength: 255),
                        ShippingLastName = c.String(maxLength: 255),
                        ShippingCompany = c.String(maxLength: 255),
                        ShippingAddress1 = c.String(maxLength: 90),
                        ShippingAddress2 = c.String(maxLength: 90),
                        ShippingAddress3 = c.String(maxLength: 90),
                        ShippingCity = c.String(maxLength: 255),
                        ShipToCountryID = c.Int(),
                        ShipToRegionID = c.Int(),
                        ShippingRegionOther = c.String(maxLength: 100),
                        ShippingPostalCode = c.String(maxLength: 9),
                        PhoneNumber = c.String(nullable: false, maxLength: 25),
                        EmailAddress = c.String(nullable: false, maxLength: 50),
                        PaymentMethodType = c.Int(nullable: false),
                        ShippingMethodTypeID = c.Int(nullable: false),
                        IsTaxExempt = c.Boolean(nullable: false),
                        IsShippingExempt = c.Boolean(nullable: false),
                        STCommerceOrderNumber = c.String(maxLength: 255),
                        STCustomerNumber = c.String(maxLength: 255),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.Accounts", t => t.AccountID)
                .ForeignKey("dbo.States", t => t.ShipToRegionID)
                .ForeignKey("Ecommerce.Countries", t => t.ShipToCountryID)
                .ForeignKey("Ecommerce.OrderStatusTypes", t => t.OrderStatusTypeID)
                .ForeignKey("Ecommerce.ShippingMethodTypes", t => t.ShippingMethodTypeID)
                .ForeignKey("dbo.States", t => t.RegionID)
                .ForeignKey("Ecommerce.Countries", t => t.CountryID)
                .Index(t => t.AccountID)
                .Index(t => t.CountryID)
                .Index(t => t.RegionID)
                .Index(t => t.OrderStatusTypeID)
                .Index(t => t.ShipToCountryID)
                .Index(t => t.ShipToRegionID)
                .Index(t => t.ShippingMethodTypeID);
            
            // Lookup table of shipping methods, built like the other type tables with a unique
            // Value, a DisplayName and a SortOrder. Baskets point at it by ID.
            // BasketGroupShippingOptions instead holds a ShippingMethod_Value string with no
            // foreign key to this table.
            CreateTable(
                "Ecommerce.ShippingMethodTypes",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        Value = c.String(nullable: false, maxLength: 255),
                        DisplayName = c.String(nullable: false, maxLength: 255),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Value, unique: true, name: "AK_ShippingMethodTypes_Value");
            
            // Shipping choices per basket group. Each row is tied to both its basket and its
            // group, and both keys cascade, so deleting either one removes the option. Costs are
            // decimal(18,2), two places after the point and up to 16 before, so 12.5 is held as
            // 12.50. The underscore columns follow Entity Framework's naming for complex-type
            // properties. The arrival window is two nullable day counts, for example 3 and 5.
            CreateTable(
                "Ecommerce.BasketGroupShippingOptions",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketId = c.Int(nullable: false),
                        BasketGroupId = c.Int(nullable: false),
                        BaseShippingCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CurrentShippingCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        IsPickup = c.Boolean(nullable: false),
                        ShippingMethod_Value = c.String(maxLength: 255),
                        ShippingWindow_EarliestArrivalInDays = c.Int(),
                        ShippingWindow_LatestArrivalInDays = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.BasketGroups", t => t.BasketGroupId, cascadeDelete: true)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketId, cascadeDelete: true)
                .Index(t => t.BasketId)
                .Index(t => t.BasketGroupId)
                .Index(t => t.ShippingMethod_Value);
            
            // A group splits a basket into parts, each with its own name, address, contact fields,
            // status and tax and shipping exemption flags. Only BasketID cascades, so removing the
            // basket removes its groups. Country, state and status rows used by a group cannot be
            // deleted. Unlike on the basket, every contact field here is optional, and CityCode
            // and CountryCode are free text beside the CountryID key.
            CreateTable(
                "Ecommerce.BasketGroups",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketID = c.Int(nullable: false),
                        Name = c.String(nullable: false, maxLength: 255),
                        FirstName = c.String(maxLength: 255),
                        LastName = c.String(maxLength: 255),
                        Company = c.String(maxLength: 255),
                        Address1 = c.String(maxLength: 90),
                        Address2 = c.String(maxLength: 90),
                        Address3 = c.String(maxLength: 90),
                        City = c.String(maxLength: 255),
                        CityCode = c.String(maxLength: 255),
                        CountryCode = c.String(maxLength: 255),
                        CountryID = c.Int(),
                        RegionID = c.Int(),
                        RegionOther = c.String(maxLength: 100),
                        PostalCode = c.String(maxLength: 9),
                        PhoneNumber = c.String(maxLength: 25),
                        FaxNumber = c.String(maxLength: 20),
                        EveningPhoneNumber = c.String(maxLength: 25),
                        EmailAddress = c.String(maxLength: 50),
                        OrderStatusTypeID = c.Int(nullable: false),
                        IsTaxExempt = c.Boolean(nullable: false),
                        IsShippingExempt = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketID, cascadeDelete: true)
                .ForeignKey("Ecommerce.Countries", t => t.CountryID)
                .ForeignKey("Ecommerce.OrderStatusTypes", t => t.OrderStatusTypeID)
                .ForeignKey("dbo.States", t => t.RegionID)
                .Index(t => t.BasketID)
                .Index(t => t.CountryID)
                .Index(t => t.RegionID)
                .Index(t => t.OrderStatusTypeID);
            
            // Line items. Deleting the basket removes its items, but the key to BasketGroups does
            // not cascade, so a group cannot be deleted while items still sit in it; move or
            // delete those items first. Products used by items cannot be deleted either. Money
            // columns keep two decimal places. TaxPercent keeps five places and up to 13 digits
            // before the point, so 8.25 is stored as 8.25000. AttributeOptionValueJson has no
            // length limit.
            CreateTable(
                "Ecommerce.BasketItems",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketID = c.Int(nullable: false),
                        BasketGroupID = c.Int(nullable: false),
                        AttributeOptionValueJson = c.String(),
                        ProductID = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxPercent = c.Decimal(nullable: false, precision: 18, scale: 5),
                        TaxAmount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxIncludedInPrice = c.Boolean(nullable: false),
                        DiscountAmount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        BaseShippingCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AdjustedShippingCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        IsTaxExempt = c.Boolean(nullable: false),
                        IsShippingExempt = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.BasketGroups", t => t.BasketGroupID)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketID, cascadeDelete: true)
                .ForeignKey("Ecommerce.Products", t => t.ProductID)
                .Index(t => t.BasketID)
                .Index(t => t.BasketGroupID)
                .Index(t => t.ProductID);
            
            // Typed attribute values for a basket item. The four value columns are all nullable,
            // and EavAttributeDataType is a plain int, so the schema does not force which value
            // column is filled. DecimalValue keeps eight places after the point and ten before.
            // Only the item key cascades: deleting an item removes its values, and deleting a
            // basket reaches them only through its items, because the direct BasketId key does not
            // cascade.
            CreateTable(
                "Ecommerce.BasketItemAttributeEavValues",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        BasketId = c.Int(nullable: false),
                        BasketItemId = c.Int(nullable: false),
                        EavAttributeSystemName = c.String(nullable: false, maxLength: 255),
                        EavAttributeName = c.String(nullable: false, maxLength: 255),
                        EavAttributeDataType = c.Int(nullable: false),
                        TextValue = c.String(),
                        DateValue = c.DateTime(),
                        BooleanValue = c.Boolean(),
                        DecimalValue = c.Decimal(precision: 18, scale: 8),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Ecommerce.Baskets", t => t.BasketId)
                .ForeignKey("Ecommerce.BasketItems", t => t.BasketItemId, cascadeDelete: true)
                .Index(t => t.BasketId)
                .Index(t => t.BasketItemId);
            
            // Lookup table of the order event types that every BasketEvents row must point at.
            // Value is unique under AK_OrderEventTypes_Value, the name Down uses to drop that
            // index.
            CreateTable(
                "Ecommerce.OrderEventTypes",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.String(maxLength: 255),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.String(maxLength: 255),
                        ModifiedOn = c.DateTime(nullable: false),
                        Value = c.String(nullable: false, maxLength: 255),
                        DisplayName = c.String(nullable: false, maxLength: 255),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Value, unique: true, name: "AK_OrderEventTypes_Value");
            
        }
        
        /// <summary>
        /// Runs on rollback below this step and reverses Up completely, so every row in these
        /// tables is lost, lookup rows included. Foreign keys go first, then indexes, then tables.
        /// Because every key is gone before any table is dropped, no table is still referenced when
        /// its turn comes.
        /// </summary>
        public override void Down()
        {
            // Each call names the dependent table, its column and the principal table, the same
            // triple Up used, and Entity Framework builds the constraint name from it. Keys
            // pointing at tables this step did not create, such as Products, Countries,
            // dbo.States, Accounts and OrderStatusTypes, are dropped as well, and those tables
            // stay.
            DropForeignKey("Ecommerce.BasketEvents", "OrderEventTypeID", "Ecommerce.OrderEventTypes");
            DropForeignKey("Ecommerce.BasketItems", "ProductID", "Ecommerce.Products");
            DropForeignKey("Ecommerce.BasketItems", "BasketID", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.BasketItemAttributeEavValues", "BasketItemId", "Ecommerce.BasketItems");
            // Removes the non-cascading group key on items; the cascading basket key on items was
            // dropped just before.
            DropForeignKey("Ecommerce.BasketItems", "BasketGroupID", "Ecommerce.BasketGroups");
            DropForeignKey("Ecommerce.BasketGroups", "RegionID", "dbo.States");
            DropForeignKey("Ecommerce.BasketGroups", "OrderStatusTypeID", "Ecommerce.OrderStatusTypes");
            DropForeignKey("Ecommerce.BasketGroups", "CountryID", "Ecommerce.Countries");
            DropForeignKey("Ecommerce.BasketGroupShippingOptions", "BasketId", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.BasketGroups", "BasketID", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.BasketGroupShippingOptions", "BasketGroupId", "Ecommerce.BasketGroups");
            // The attribute values' second key, which goes straight to Baskets and does not
            // cascade, has to be removed like the rest.
            DropForeignKey("Ecommerce.BasketItemAttributeEavValues", "BasketId", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.BasketEvents", "BasketID", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.Baskets", "CountryID", "Ecommerce.Countries");
            DropForeignKey("Ecommerce.Baskets", "RegionID", "dbo.States");
            DropForeignKey("Ecommerce.Baskets", "ShippingMethodTypeID", "Ecommerce.ShippingMethodTypes");
            DropForeignKey("Ecommerce.Baskets", "ShipToCountryID", "Ecommerce.Countries");
            DropForeignKey("Ecommerce.Baskets", "OrderStatusTypeID", "Ecommerce.OrderStatusTypes");
            DropForeignKey("Ecommerce.Baskets", "ShipToRegionID", "dbo.States");
            DropForeignKey("Ecommerce.Baskets", "AccountID", "Ecommerce.Accounts");
            DropForeignKey("Ecommerce.BasketActions", "BasketID", "Ecommerce.Baskets");
            DropForeignKey("Ecommerce.BasketActions", "BasketActionMethodTypeID", "Ecommerce.BasketActionMethodTypes");
            // Unique indexes are dropped by the names Up gave them. The other indexes are dropped
            // by their column list, from which Entity Framework builds its default name, for
            // example IX_BasketItemId.
            DropIndex("Ecommerce.OrderEventTypes", "AK_OrderEventTypes_Value");
            DropIndex("Ecommerce.BasketItemAttributeEavValues", new[] { "BasketItemId" });
            DropIndex("Ecommerce.BasketItemAttributeEavValues", new[] { "BasketId" });
            DropIndex("Ecommerce.BasketItems", new[] { "ProductID" });
            DropIndex("Ecommerce.BasketItems", new[] { "BasketGroupID" });
            DropIndex("Ecommerce.BasketItems", new[] { "BasketID" });
            DropIndex("Ecommerce.BasketGroups", new[] { "OrderStatusTypeID" });
            DropIndex("Ecommerce.BasketGroups", new[] { "RegionID" });
            DropIndex("Ecommerce.BasketGroups", new[] { "CountryID" });
            DropIndex("Ecommerce.BasketGroups", new[] { "BasketID" });
            // ShippingMethod_Value has an index but no foreign key, so it appears only among the
            // indexes.
            DropIndex("Ecommerce.BasketGroupShippingOptions", new[] { "ShippingMethod_Value" });
            DropIndex("Ecommerce.BasketGroupShippingOptions", new[] { "BasketGroupId" });
            DropIndex("Ecommerce.BasketGroupShippingOptions", new[] { "BasketId" });
            DropIndex("Ecommerce.ShippingMethodTypes", "AK_ShippingMethodTypes_Value");
            DropIndex("Ecommerce.Baskets", new[] { "ShippingMethodTypeID" });
            DropIndex("Ecommerce.Baskets", new[] { "ShipToRegionID" });
            DropIndex("Ecommerce.Baskets", new[] { "ShipToCountryID" });
            DropIndex("Ecommerce.Baskets", new[] { "OrderStatusTypeID" });
            DropIndex("Ecommerce.Baskets", new[] { "RegionID" });
            DropIndex("Ecommerce.Baskets", new[] { "CountryID" });
            DropIndex("Ecommerce.Baskets", new[] { "AccountID" });
            DropIndex("Ecommerce.BasketEvents", new[] { "OrderEventTypeID" });
            DropIndex("Ecommerce.BasketEvents", new[] { "BasketID" });
            DropIndex("Ecommerce.BasketActionMethodTypes", "AK_BasketActionMethodTypes_Value");
            DropIndex("Ecommerce.BasketActions", new[] { "BasketActionMethodTypeID" });
            DropIndex("Ecommerce.BasketActions", new[] { "BasketID" });
            // Tables are dropped last, once nothing refers to them. Dropping the lookup tables
            // also drops their rows, so running Up again creates them empty.
            DropTable("Ecommerce.OrderEventTypes");
            DropTable("Ecommerce.BasketItemAttributeEavValues");
            DropTable("Ecommerce.BasketItems");
            DropTable("Ecommerce.BasketGroups");
            DropTable("Ecommerce.BasketGroupShippingOptions");
            DropTable("Ecommerce.ShippingMethodTypes");
            // Baskets is dropped before BasketEvents and BasketActions, which still hold BasketID
            // columns; this works only because their keys to it were removed at the start of Down.
            DropTable("Ecommerce.Baskets");
            DropTable("Ecommerce.BasketEvents");
            DropTable("Ecommerce.BasketActionMethodTypes");
            DropTable("Ecommerce.BasketActions");
        }
    }
}
