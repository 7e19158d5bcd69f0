/*
 * Builds the store's SQL Server tables through the Entity Framework migration API: Up creates 33
 * tables, each with an identity primary key, plus 32 single-column indexes, and Down drops those
 * indexes and then those tables. Nearly every table starts with the same columns: an identity key,
 * a code or type column, a required CreatedDate, an optional LastUpdate, both stored as
 * smalldatetime, and a Deactivate flag. Type tables put a unique index on their code, while audit
 * tables index their code without uniqueness, so many audit rows may share one code. No foreign
 * keys are declared, so the database never checks any Ref...Id int against another table. The
 * class's other partial declaration supplies the Id under which Entity Framework records this
 * migration, and the Target model it reads from a resource.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate_4pt2 : DbMigration
    {
        
        /// <summary>
        /// Each CreateTable call takes a table name and a lambda whose anonymous object lists the
        /// columns. The property names become the column names, and the PrimaryKey and Index calls
        /// that follow pick columns through that same anonymous type. No table references another,
        /// so the calls don't depend on each other's order. Down must stay in step with this
        /// method, because it names every table and every indexed column again as plain strings
        /// that the compiler does not check.
        /// </summary>
        public override void Up()
        {
            // CreatedDate and LastUpdate, here and in every later table, are smalldatetime:
            // seconds are rounded to the nearest minute, so 10:15:31 is stored as 10:16, and a
            // DateTime outside that type's narrower range, such as default(DateTime), makes the
            // insert fail. Username is nchar(256), because fixedLength on a Unicode string gives a
            // fixed-width column, so a 5-character name comes back followed by 251 spaces.
            // EmailAddress is a required nchar(1000). PasswordHash and PasswordSalt have no
            // maxLength and so become nvarchar(max). The AccountTypeCode index is not unique.
            CreateTable(
                "dbo.DbAccountAudit",
                c => new
                    {
                        AccountAuditId = c.Int(nullable: false, identity: true),
                        AccountTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Username = c.String(maxLength: 256, fixedLength: true),
                        PasswordHash = c.String(),
                        PasswordSalt = c.String(),
                        PasswordHashStrategy = c.Int(nullable: false),
                        PasswordHashStrategyRounds = c.Int(nullable: false),
                        EmailAddress = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        MustChangePassword = c.Int(nullable: false),
                        PasswordLastChangedDate = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AccountAuditId)
                .Index(t => t.AccountTypeCode);
            
            // This is the lookup-table shape that every Type table below repeats: an identity key,
            // a code capped at 128 characters and a unique index on that code. The cap keeps the
            // column indexable: nvarchar(128) is at most 256 bytes, under SQL Server's 900-byte
            // index key limit, while an nvarchar(max) column can't be an index key at all. The
            // code column is nullable, and a SQL Server unique index counts NULL as a value, so at
            // most one row per table can have no code. Inserting a code that already exists fails
            // with a duplicate-key error.
            CreateTable(
                "dbo.DbAccountType",
                c => new
                    {
                        AccountTypeId = c.Int(nullable: false, identity: true),
                        AccountTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AccountTypeId)
                .Index(t => t.AccountTypeCode, unique: true);
            
            // JsonMetadata is a required Binary column with no maxLength, so it becomes
            // varbinary(max). The JSON is kept as raw bytes, and the database can't search it as
            // text, unlike the nchar JsonMetadata column of DbCommunicationHistoryAudit further
            // down. ActorTypeCode gets a non-unique index, so many audit rows can share one actor
            // type.
            CreateTable(
                "dbo.DbActorAudit",
                c => new
                    {
                        ActorAuditId = c.Int(nullable: false, identity: true),
                        ActorTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        JsonMetadata = c.Binary(nullable: false),
                    })
                .PrimaryKey(t => t.ActorAuditId)
                .Index(t => t.ActorTypeCode);
            
            // Next to the usual lookup columns, this table has five required int Ref...Id columns.
            // Each is a plain integer with no foreign key, so the database accepts any value, zero
            // included, and doesn't stop a referenced row from being removed later. Only
            // ActorTypeCode is indexed, and it is unique, so a search by any Ref column scans the
            // whole table.
            CreateTable(
                "dbo.DbActorType",
                c => new
                    {
                        ActorTypeId = c.Int(nullable: false, identity: true),
                        ActorTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        RefActorTypeId = c.Int(nullable: false),
                        RefAutofacRegistrationTypeId = c.Int(nullable: false),
                        RefEntityFrameworkRegistrationTypeId = c.Int(nullable: false),
                        RefWebApiRegistrationRouteTypeId = c.Int(nullable: false),
                        RefWebApiRegistrationTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ActorTypeId)
                .Index(t => t.ActorTypeCode, unique: true);
            
            // Latitude and Longitude are required int columns, so they hold whole numbers only.
            // StreetNumber has no length and becomes nvarchar(max). BuildingInfo, City, Street and
            // Street2 are nchar(256) and Zip is nchar(1000), so they come back padded with spaces
            // to those widths. GmapsData is the only required text column here. RefCountryId and
            // RefStateId are required ints that the database does not check against any table.
            CreateTable(
                "dbo.DbAddressAudit",
                c => new
                    {
                        AddressAuditId = c.Int(nullable: false, identity: true),
                        AddressTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        BuildingInfo = c.String(maxLength: 256, fixedLength: true),
                        City = c.String(maxLength: 256, fixedLength: true),
                        Street = c.String(maxLength: 256, fixedLength: true),
                        Street2 = c.String(maxLength: 256, fixedLength: true),
                        StreetNumber = c.String(),
                        RefCountryId = c.Int(nullable: false),
                        RefStateId = c.Int(nullable: false),
                        Zip = c.String(maxLength: 1000, fixedLength: true),
                        GmapsData = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        Latitude = c.Int(nullable: false),
                        Longitude = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AddressAuditId)
                .Index(t => t.AddressTypeCode);
            
            // This table has the same lookup shape as DbAccountType. The unique index on
            // AddressTypeCode is what makes a given code name exactly one address type row.
            CreateTable(
                "dbo.DbAddressType",
                c => new
                    {
                        AddressTypeId = c.Int(nullable: false, identity: true),
                        AddressTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AddressTypeId)
                .Index(t => t.AddressTypeCode, unique: true);
            
            // BreadCrumb and FileName are required nchar(1000) columns. A shorter file name comes
            // back with trailing spaces up to 1000 characters, so it has to be trimmed before it
            // is used as a path. RefContentId, RefLanguageId, RefOrderId and RefSiteId are
            // required ints with no declared link to any other table, so every asset row must
            // carry a value in all four.
            CreateTable(
                "dbo.DbAssetAudit",
                c => new
                    {
                        AssetAuditId = c.Int(nullable: false, identity: true),
                        AssetTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Active = c.Boolean(),
                        BreadCrumb = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        FileName = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        RefContentId = c.Int(nullable: false),
                        RefLanguageId = c.Int(nullable: false),
                        RefOrderId = c.Int(nullable: false),
                        RefSiteId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AssetAuditId)
                .Index(t => t.AssetTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // AssetTypeCode.
            CreateTable(
                "dbo.DbAssetType",
                c => new
                    {
                        AssetTypeId = c.Int(nullable: false, identity: true),
                        AssetTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AssetTypeId)
                .Index(t => t.AssetTypeCode, unique: true);
            
            // Unlike the other lookup tables, this one has two separate unique indexes: one on
            // BaseEntityTypeCode and one on ClrTypeName. A row can be found by either column, no
            // two rows may share a code, and no two rows may share a type name. Each index on its
            // own allows one NULL. ClrTypeName is capped at 128 characters, so SQL Server rejects
            // a longer type name with a truncation error instead of storing it.
            CreateTable(
                "dbo.DbBaseEntityTypes",
                c => new
                    {
                        BaseEntityTypeId = c.Int(nullable: false, identity: true),
                        BaseEntityTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        ClrTypeName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.BaseEntityTypeId)
                .Index(t => t.BaseEntityTypeCode, unique: true)
                .Index(t => t.ClrTypeName, unique: true);
            
            // This table is indexed by ActionCode rather than by a type code, and the index is
            // non-unique, so many history rows can share one action. JsonMetadata and
            // JsonParameters are required nchar(1000) text, so each holds at most 1000 characters
            // and comes back padded with spaces to that length. JSON parsers accept that padding
            // as trailing whitespace. RefOrderId, RefActorId and RefRelatedActorId are unchecked
            // required ints.
            CreateTable(
                "dbo.DbCommunicationHistoryAudit",
                c => new
                    {
                        CommunicationHistoryAuditId = c.Int(nullable: false, identity: true),
                        ActionCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        JsonMetadata = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        JsonParameters = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        RefOrderId = c.Int(nullable: false),
                        RefActorId = c.Int(nullable: false),
                        RefRelatedActorId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommunicationHistoryAuditId)
                .Index(t => t.ActionCode);
            
            // FullName, MiddleName and Nickname are nvarchar(max), while FirstName, LastName,
            // Email and Phone are padded nchar(256). SQL Server ignores trailing spaces when it
            // compares strings for equality, so a WHERE on Email still matches the unpadded
            // address, but the value read back keeps its padding. The address, payment method and
            // account Ref...Id columns are required, so a contact row can't be saved without an
            // integer in each of them.
            CreateTable(
                "dbo.DbContactAudit",
                c => new
                    {
                        ContactAuditId = c.Int(nullable: false, identity: true),
                        ContactTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Email = c.String(maxLength: 256, fixedLength: true),
                        FirstName = c.String(maxLength: 256, fixedLength: true),
                        FullName = c.String(),
                        LastName = c.String(maxLength: 256, fixedLength: true),
                        MiddleName = c.String(),
                        Nickname = c.String(),
                        Phone = c.String(maxLength: 256, fixedLength: true),
                        RefPrimaryAddressId = c.Int(nullable: false),
                        RefPrimaryPaymentMethodId = c.Int(nullable: false),
                        RefAccountId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ContactAuditId)
                .Index(t => t.ContactTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // ContactTypeCode.
            CreateTable(
                "dbo.DbContactType",
                c => new
                    {
                        ContactTypeId = c.Int(nullable: false, identity: true),
                        ContactTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ContactTypeId)
                .Index(t => t.ContactTypeCode, unique: true);
            
            // Content, Content2 and Content3 are required fixed-width columns of 2000 characters,
            // while Content4 to Content8 are optional nvarchar(max). RefParentContentId lets one
            // content row name another as its parent. Without a foreign key, the database doesn't
            // check that chain, and a row may even name its own id. RefLanguageId and RefSiteId
            // are likewise plain required ints.
            CreateTable(
                "dbo.DbContentAudit",
                c => new
                    {
                        ContentAuditId = c.Int(nullable: false, identity: true),
                        ContentTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Active = c.Boolean(),
                        Content = c.String(nullable: false, maxLength: 2000, fixedLength: true),
                        Content2 = c.String(nullable: false, maxLength: 2000, fixedLength: true),
                        Content3 = c.String(nullable: false, maxLength: 2000, fixedLength: true),
                        Content4 = c.String(),
                        Content5 = c.String(),
                        Content6 = c.String(),
                        Content7 = c.String(),
                        Content8 = c.String(),
                        RefLanguageId = c.Int(nullable: false),
                        RefParentContentId = c.Int(nullable: false),
                        RefSiteId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ContentAuditId)
                .Index(t => t.ContentTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // ContentTypeCode.
            CreateTable(
                "dbo.DbContentType",
                c => new
                    {
                        ContentTypeId = c.Int(nullable: false, identity: true),
                        ContentTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ContentTypeId)
                .Index(t => t.ContentTypeCode, unique: true);
            
            // LanguageFallbackOrder is a required int with no uniqueness rule, so two languages
            // can share the same position. CultureInfoName is nchar(256) and is read back padded,
            // so a name such as en-US has to be trimmed before it is passed to a culture lookup.
            CreateTable(
                "dbo.DbLanguageAudit",
                c => new
                    {
                        LanguageAuditId = c.Int(nullable: false, identity: true),
                        LanguageTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        LanguageFallbackOrder = c.Int(nullable: false),
                        CultureInfoName = c.String(maxLength: 256, fixedLength: true),
                    })
                .PrimaryKey(t => t.LanguageAuditId)
                .Index(t => t.LanguageTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // LanguageTypeCode.
            CreateTable(
                "dbo.DbLanguageType",
                c => new
                    {
                        LanguageTypeId = c.Int(nullable: false, identity: true),
                        LanguageTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.LanguageTypeId)
                .Index(t => t.LanguageTypeCode, unique: true);
            
            // Unlike most audit tables, this one indexes an int, OrderTypeId, rather than a string
            // code. The index is non-unique, and there is no foreign key to DbOrderTypes, so the
            // database doesn't check that a type id exists. The tax, shipping, handling, grand and
            // local-currency totals are required int columns, so they hold whole numbers only.
            // OrderedDate and OrderStatusChangedDate are optional smalldatetime values.
            CreateTable(
                "dbo.DbOrderAudit",
                c => new
                    {
                        OrderAuditId = c.Int(nullable: false, identity: true),
                        OrderTypeId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        IpAddress = c.String(maxLength: 256, fixedLength: true),
                        OrderedDate = c.DateTime(storeType: "smalldatetime"),
                        OrderStatusChangedDate = c.DateTime(storeType: "smalldatetime"),
                        IsOrder = c.Boolean(nullable: false),
                        TaxTotal = c.Int(nullable: false),
                        ShippingTotal = c.Int(nullable: false),
                        HandlingTotal = c.Int(nullable: false),
                        GrandTotal = c.Int(nullable: false),
                        LocalCurrencyTotal = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderAuditId)
                .Index(t => t.OrderTypeId);
            
            // This table is indexed on OrderStatusTypeId, again with no foreign key to
            // DbOrderStatusTypes. It holds a ...TypeId for billing, fulfillment and payment status
            // and a Ref...StatusId for order, billing, fulfillment and payment status, all
            // required ints. The database enforces no link between those sets. ArchivedDate and
            // ArtifactsCleanedupDate are required ints.
            CreateTable(
                "dbo.DbOrderStatusAudit",
                c => new
                    {
                        OrderStatusAuditId = c.Int(nullable: false, identity: true),
                        OrderStatusTypeId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        OrderStatusChangedDate = c.DateTime(storeType: "smalldatetime"),
                        ArchivedDate = c.Int(nullable: false),
                        ArtifactsCleanedupDate = c.Int(nullable: false),
                        BillingStatusTypeId = c.Int(nullable: false),
                        FulfillmentStatusTypeId = c.Int(nullable: false),
                        PaymentStatusTypeId = c.Int(nullable: false),
                        RefOrderStatusId = c.Int(nullable: false),
                        RefBillingStatusId = c.Int(nullable: false),
                        RefFulfillmentStatusId = c.Int(nullable: false),
                        RefPaymentStatusId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderStatusAuditId)
                .Index(t => t.OrderStatusTypeId);
            
            // No Index call follows this table, so apart from its primary key it has no index. For
            // the same reason, Down drops it without a DropIndex first. RefOriginalOrderItemId is
            // a required int that can point back to an earlier item row. Quantity is a required
            // int with no range check, so a zero or negative count is accepted.
            CreateTable(
                "dbo.DbOrderItemAudit",
                c => new
                    {
                        OrderItemAuditId = c.Int(nullable: false, identity: true),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        TaxTotal = c.Int(nullable: false),
                        ShippingTotal = c.Int(nullable: false),
                        HandlingTotal = c.Int(nullable: false),
                        GrandTotal = c.Int(nullable: false),
                        LocalCurrencyTotal = c.Int(nullable: false),
                        RefOrderId = c.Int(nullable: false),
                        RefProductSkuId = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        RefOriginalOrderItemId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderItemAuditId);
            
            // As with DbOrderItemAudit, only the primary key is indexed. RefOrderItemId ties a kit
            // row to an order item, and RefProductSkuId names the SKU. Both are required ints that
            // the database does not check against any table. Quantity has no range check.
            CreateTable(
                "dbo.DbOrderItemKitAudit",
                c => new
                    {
                        OrderItemKitAuditId = c.Int(nullable: false, identity: true),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        RefOrderItemId = c.Int(nullable: false),
                        RefProductSkuId = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        RefOriginalOrderItemKitId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.OrderItemKitAuditId);
            
            // The table name is plural, and Down repeats it exactly in both DropIndex and
            // DropTable. Otherwise this table follows the lookup shape, with a unique index on
            // OrderItemTypeCode.
            CreateTable(
                "dbo.DbOrderItemTypes",
                c => new
                    {
                        OrderItemTypeId = c.Int(nullable: false, identity: true),
                        OrderItemTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.OrderItemTypeId)
                .Index(t => t.OrderItemTypeCode, unique: true);
            
            // DbOrderStatusAudit stores an OrderStatusTypeId whose name matches this table's key,
            // but no constraint joins the two tables. The unique index on OrderStatusTypeCode
            // follows the lookup shape.
            CreateTable(
                "dbo.DbOrderStatusTypes",
                c => new
                    {
                        OrderStatusTypeId = c.Int(nullable: false, identity: true),
                        OrderStatusTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.OrderStatusTypeId)
                .Index(t => t.OrderStatusTypeCode, unique: true);
            
            // DbOrderAudit stores an OrderTypeId whose name matches this table's key, with no
            // constraint between them. OrderTypeCode is unique.
            CreateTable(
                "dbo.DbOrderTypes",
                c => new
                    {
                        OrderTypeId = c.Int(nullable: false, identity: true),
                        OrderTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.OrderTypeId)
                .Index(t => t.OrderTypeCode, unique: true);
            
            // Seventeen columns here are required nchar(1000), so every row needs a value in each
            // of them whatever its PaymentMethodTypeCode, and those values come back space-padded
            // to 1000 characters. ExpirationMonth and ExpirationYear are required ints with no
            // range check, so a month of 13 is accepted. PaypalAccountDisplay is the only optional
            // text column, and it becomes nvarchar(max). BankRefStateId, BankRefCountryId and the
            // three ...TypeTypeId columns are unchecked required ints.
            CreateTable(
                "dbo.DbPaymentMethodAudit",
                c => new
                    {
                        PaymentMethodAuditId = c.Int(nullable: false, identity: true),
                        PaymentMethodTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        CardNumberDisplay = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        ExpirationMonth = c.Int(nullable: false),
                        ExpirationYear = c.Int(nullable: false),
                        AccountFirstName = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        AccountMiddleName = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        AccountLastName = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        RoutingNumberDisplay = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankAddress1 = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankAddress2 = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankCity = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankRefStateId = c.Int(nullable: false),
                        BankRefCountryId = c.Int(nullable: false),
                        BankPostalCode = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        AccountNumberDisplay = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankName = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        PaypalAccountDisplay = c.String(),
                        GiftCardNumberDisplay = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        GiftCardPinDisplay = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        Gateway = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        AccountType = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        BankRoutingNumberType = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        GiftCardType = c.String(nullable: false, maxLength: 1000, fixedLength: true),
                        AccountTypeTypeId = c.Int(nullable: false),
                        BankRoutingNumberTypeTypeId = c.Int(nullable: false),
                        GiftCardTypeTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PaymentMethodAuditId)
                .Index(t => t.PaymentMethodTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // PaymentMethodTypeCode.
            CreateTable(
                "dbo.DbPaymentMethodType",
                c => new
                    {
                        PaymentMethodTypeId = c.Int(nullable: false, identity: true),
                        PaymentMethodTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.PaymentMethodTypeId)
                .Index(t => t.PaymentMethodTypeCode, unique: true);
            
            // Name is a required nchar(256), and ShortDescription and LongDescription are optional
            // nchar(1000), so all three come back padded. The six SpecHighlight columns are
            // nvarchar(128), so unlike the padded columns they come back exactly as written.
            // ActiveStartDate and ActiveEndDate are optional, and nothing checks that the start
            // comes before the end. The nine Ref...RateTypeId and Ref...ReverseTypeId columns are
            // all required, so every product row carries an int for each of them.
            CreateTable(
                "dbo.DbProductAudit",
                c => new
                    {
                        ProductAuditId = c.Int(nullable: false, identity: true),
                        ProductTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Active = c.Boolean(),
                        ActiveStartDate = c.DateTime(storeType: "smalldatetime"),
                        ActiveEndDate = c.DateTime(storeType: "smalldatetime"),
                        AllowReviews = c.Boolean(),
                        Name = c.String(nullable: false, maxLength: 256, fixedLength: true),
                        RefCategoryId = c.Int(nullable: false),
                        RefManufacturerId = c.Int(nullable: false),
                        RefSupplierId = c.Int(nullable: false),
                        RefSeoRedirectId = c.Int(nullable: false),
                        RefShippingOptionId = c.Int(nullable: false),
                        ShortDescription = c.String(maxLength: 1000, fixedLength: true),
                        LongDescription = c.String(maxLength: 1000, fixedLength: true),
                        SpecHighlight1 = c.String(maxLength: 128),
                        SpecHighlight2 = c.String(maxLength: 128),
                        SpecHighlight3 = c.String(maxLength: 128),
                        SpecHighlight4 = c.String(maxLength: 128),
                        SpecHighlight5 = c.String(maxLength: 128),
                        SpecHighlight6 = c.String(maxLength: 128),
                        SkuKitShipSeparately = c.Boolean(nullable: false),
                        RefSalesTaxRateTypeId = c.Int(nullable: false),
                        RefVatRateTypeId = c.Int(nullable: false),
                        RefGstRateTypeId = c.Int(nullable: false),
                        RefPstRateTypeId = c.Int(nullable: false),
                        RefHstRateTypeId = c.Int(nullable: false),
                        RefVatReverseTypeId = c.Int(nullable: false),
                        RefGstReverseTypeId = c.Int(nullable: false),
                        RefPstReverseTypeId = c.Int(nullable: false),
                        RefHstReverseTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ProductAuditId)
                .Index(t => t.ProductTypeCode);
            
            // This audit table has no type code. Its only index is on Sku, and that index is not
            // unique, so many audit rows may share one Sku.
            // ProductSkuId is a plain required int next to the identity ProductSkuAuditId, so the
            // database does not generate it and every insert must supply it. TaxExempt and
            // IsTaxInclusive are nullable bits, so each can be true, false or NULL. Nothing checks
            // that MinQuantity is at most MaxQuantity. Width, Height, Length, Weight and
            // AdditionalShippingCharge are required whole numbers.
            CreateTable(
                "dbo.DbProductSkuAudit",
                c => new
                    {
                        ProductSkuAuditId = c.Int(nullable: false, identity: true),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        ActiveStartDate = c.DateTime(storeType: "smalldatetime"),
                        ActiveEndDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(),
                        Sku = c.String(nullable: false, maxLength: 1000),
                        ManufacturerPartNumber = c.String(maxLength: 1000, fixedLength: true),
                        Upc = c.String(maxLength: 1000, fixedLength: true),
                        DisplayOrder = c.Int(nullable: false),
                        Width = c.Int(nullable: false),
                        Height = c.Int(nullable: false),
                        Length = c.Int(nullable: false),
                        Weight = c.Int(nullable: false),
                        AdditionalShippingCharge = c.Int(nullable: false),
                        AvailableForBackOrder = c.Boolean(nullable: false),
                        AvailableForPreSale = c.Boolean(nullable: false),
                        IsDiscountable = c.Boolean(nullable: false),
                        TaxExempt = c.Boolean(),
                        IsTaxInclusive = c.Boolean(),
                        MinQuantity = c.Int(nullable: false),
                        MaxQuantity = c.Int(nullable: false),
                        QuantityUnitOfMeasure = c.String(maxLength: 1000, fixedLength: true),
                        QuantityUnitOfMeasureType = c.String(maxLength: 1000, fixedLength: true),
                        QuantityUnitOfMeasureTypeTypeId = c.Int(nullable: false),
                        RefProductId = c.Int(nullable: false),
                        ProductSkuId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ProductSkuAuditId)
                .Index(t => t.Sku);
            
            // This table shares Name, RefSeoRedirectId and SpecHighlight1 to 6 with
            // DbProductAudit. It carries only six tax columns, the GST, PST and HST rate and
            // reverse ids, all required ints. Up creates no DbShippingOptionType table, so
            // ShippingOptionTypeCode has a non-unique index but no lookup table of its own in this
            // migration.
            CreateTable(
                "dbo.DbShippingOptionAudit",
                c => new
                    {
                        ShippingOptionAuditId = c.Int(nullable: false, identity: true),
                        ShippingOptionTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        Name = c.String(nullable: false, maxLength: 256, fixedLength: true),
                        RefSeoRedirectId = c.Int(nullable: false),
                        SpecHighlight1 = c.String(maxLength: 128),
                        SpecHighlight2 = c.String(maxLength: 128),
                        SpecHighlight3 = c.String(maxLength: 128),
                        SpecHighlight4 = c.String(maxLength: 128),
                        SpecHighlight5 = c.String(maxLength: 128),
                        SpecHighlight6 = c.String(maxLength: 128),
                        RefGstRateTypeId = c.Int(nullable: false),
                        RefPstRateTypeId = c.Int(nullable: false),
                        RefHstRateTypeId = c.Int(nullable: false),
                        RefGstReverseTypeId = c.Int(nullable: false),
                        RefPstReverseTypeId = c.Int(nullable: false),
                        RefHstReverseTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ShippingOptionAuditId)
                .Index(t => t.ShippingOptionTypeCode);
            
            // Domain is nchar(250), and it is read back padded to 250 characters. RefParentSiteId
            // lets one site name another as its parent, unchecked by the database. Twenty-seven
            // required Ref...ContentId columns follow, one for each email or account event named
            // in the column names. They are plain ints, so every site row must carry a value for
            // all of them. DateStart and DateEnd are optional smalldatetime values with no
            // ordering check.
            CreateTable(
                "dbo.DbSiteAudit",
                c => new
                    {
                        SiteAuditId = c.Int(nullable: false, identity: true),
                        SiteTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        DateStart = c.DateTime(storeType: "smalldatetime"),
                        DateEnd = c.DateTime(storeType: "smalldatetime"),
                        Domain = c.String(maxLength: 250, fixedLength: true),
                        IsSsl = c.Boolean(nullable: false),
                        RefParentSiteId = c.Int(nullable: false),
                        RefEmailDefaultContentId = c.Int(nullable: false),
                        RefEmailOrderNewContentId = c.Int(nullable: false),
                        RefEmailOrderSubmittedContentId = c.Int(nullable: false),
                        RefEmailOrderStatusChangedContentId = c.Int(nullable: false),
                        RefEmailOrderCanceledContentId = c.Int(nullable: false),
                        RefEmailOrderFollowupContentId = c.Int(nullable: false),
                        RefEmailOrderReturnedContentId = c.Int(nullable: false),
                        RefEmailOrderRefundedContentId = c.Int(nullable: false),
                        RefEmailPaymentCollectedContentId = c.Int(nullable: false),
                        RefEmailPaymentDueContentId = c.Int(nullable: false),
                        RefEmailPaymentRejectedContentId = c.Int(nullable: false),
                        RefEmailShipmentOutboundShippedContentId = c.Int(nullable: false),
                        RefEmailShipmentInboundShippedContentId = c.Int(nullable: false),
                        RefEmailSupportTicketOpenedContentId = c.Int(nullable: false),
                        RefEmailSupportTicketUpdatedContentId = c.Int(nullable: false),
                        RefEmailSupportTicketResolvedContentId = c.Int(nullable: false),
                        RefAccountCreatedContentId = c.Int(nullable: false),
                        RefAccountPasswordExpiring30DaysContentId = c.Int(nullable: false),
                        RefAccountPasswordExpiring10DaysContentId = c.Int(nullable: false),
                        RefAccountPasswordExpiringNowContentId = c.Int(nullable: false),
                        RefAccountResetPasswordLinkSentContentId = c.Int(nullable: false),
                        RefAccountResetPasswordInitiatedContentId = c.Int(nullable: false),
                        RefAccountResetPasswordCompleteContentId = c.Int(nullable: false),
                        RefAccountResetPasswordVerificationContentId = c.Int(nullable: false),
                        RefAccountResetUsernameContentId = c.Int(nullable: false),
                        RefAccountUpdatedContentId = c.Int(nullable: false),
                        RefAccountUpdatedNewEmailAddressContentId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SiteAuditId)
                .Index(t => t.SiteTypeCode);
            
            // This table has the same lookup shape as DbAccountType, with a unique index on
            // SiteTypeCode.
            CreateTable(
                "dbo.DbSiteType",
                c => new
                    {
                        SiteTypeId = c.Int(nullable: false, identity: true),
                        SiteTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.SiteTypeId)
                .Index(t => t.SiteTypeCode, unique: true);
            
            // Like DbCommunicationHistoryAudit, this table is indexed by a non-unique ActionCode.
            // It adds optional DateStart and DateEnd values. RefSupportTicketId links each history
            // row to a ticket id with no foreign key, and RefOrderId and RefActorId are likewise
            // plain required ints.
            CreateTable(
                "dbo.DbSupportTicketHistoryAudit",
                c => new
                    {
                        SupportTicketHistoryAuditId = c.Int(nullable: false, identity: true),
                        ActionCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        DateStart = c.DateTime(storeType: "smalldatetime"),
                        DateEnd = c.DateTime(storeType: "smalldatetime"),
                        JsonMetadata = c.String(nullable: false),
                        JsonParameters = c.String(nullable: false),
                        RefOrderId = c.Int(nullable: false),
                        RefActorId = c.Int(nullable: false),
                        RefSupportTicketId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SupportTicketHistoryAuditId)
                .Index(t => t.ActionCode);
            
            // The seven optional bit columns from ChildOrders to Unresolved each allow NULL as a
            // third state besides true and false, while Featured must always be set.
            // RefSupportTicketTypeParentId lets one type row name another as its parent, unchecked
            // by the database. The other eight Ref...Id columns are required ints as well.
            // SupportTicketTypeCode gets a non-unique index, as on the other audit tables.
            CreateTable(
                "dbo.DbSupportTicketTypeAudit",
                c => new
                    {
                        SupportTicketTypeAuditId = c.Int(nullable: false, identity: true),
                        SupportTicketTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                        ChildOrders = c.Boolean(),
                        Email = c.Boolean(),
                        New = c.Boolean(),
                        Orders = c.Boolean(),
                        Open = c.Boolean(),
                        Resolved = c.Boolean(),
                        Unresolved = c.Boolean(),
                        Featured = c.Boolean(nullable: false),
                        RefSupportTicketTypeParentId = c.Int(nullable: false),
                        RefActorGroupId = c.Int(nullable: false),
                        RefOrderStatusId = c.Int(nullable: false),
                        RefBillingStatusId = c.Int(nullable: false),
                        RefFulfillmentStatusId = c.Int(nullable: false),
                        RefPaymentStatusId = c.Int(nullable: false),
                        RefShippingMethodId = c.Int(nullable: false),
                        RefCarrierId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SupportTicketTypeAuditId)
                .Index(t => t.SupportTicketTypeCode);
            
            // This last lookup table follows the DbAccountType shape, with a unique index on
            // SupportTicketHistoryTypeCode.
            CreateTable(
                "dbo.DbSupportTicketHistoryType",
                c => new
                    {
                        SupportTicketHistoryTypeId = c.Int(nullable: false, identity: true),
                        SupportTicketHistoryTypeCode = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        LastUpdate = c.DateTime(storeType: "smalldatetime"),
                        Deactivate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.SupportTicketHistoryTypeId)
                .Index(t => t.SupportTicketHistoryTypeCode, unique: true);
            
        }
        
        /// <summary>
        /// Undoes Up in two passes: first all 32 indexes, then all 33 tables. Each DropIndex gives
        /// the table and the same column list the Index call used, because Entity Framework builds
        /// the default index name from the columns as IX_ followed by the column names joined with
        /// underscores, for example IX_AccountTypeCode. Renaming an indexed column in Up without
        /// changing it here leaves Down looking for an index that doesn't exist. No table
        /// references another, so neither pass has to follow a particular order.
        /// </summary>
        public override void Down()
        {
            // Indexes are dropped in roughly the reverse of the order Up created them, starting
            // with the last table.
            DropIndex("dbo.DbSupportTicketHistoryType", new[] { "SupportTicketHistoryTypeCode" });
            DropIndex("dbo.DbSupportTicketTypeAudit", new[] { "SupportTicketTypeCode" });
            DropIndex("dbo.DbSupportTicketHistoryAudit", new[] { "ActionCode" });
            DropIndex("dbo.DbSiteType", new[] { "SiteTypeCode" });
            DropIndex("dbo.DbSiteAudit", new[] { "SiteTypeCode" });
            DropIndex("dbo.DbShippingOptionAudit", new[] { "ShippingOptionTypeCode" });
            // This is the only index on DbProductSkuAudit.
            DropIndex("dbo.DbProductSkuAudit", new[] { "Sku" });
            DropIndex("dbo.DbProductAudit", new[] { "ProductTypeCode" });
            DropIndex("dbo.DbPaymentMethodType", new[] { "PaymentMethodTypeCode" });
            DropIndex("dbo.DbPaymentMethodAudit", new[] { "PaymentMethodTypeCode" });
            DropIndex("dbo.DbOrderTypes", new[] { "OrderTypeCode" });
            // This drop is out of step with the reverse sequence, because DbOrderStatusAudit's
            // index comes before DbOrderStatusTypes'. The indexes don't depend on each other, so
            // the order has no effect.
            DropIndex("dbo.DbOrderStatusAudit", new[] { "OrderStatusTypeId" });
            DropIndex("dbo.DbOrderStatusTypes", new[] { "OrderStatusTypeCode" });
            DropIndex("dbo.DbOrderItemTypes", new[] { "OrderItemTypeCode" });
            // The OrderTypeId index is dropped by its int column name, matching the Index call in
            // Up that used OrderTypeId rather than a code.
            DropIndex("dbo.DbOrderAudit", new[] { "OrderTypeId" });
            DropIndex("dbo.DbLanguageType", new[] { "LanguageTypeCode" });
            DropIndex("dbo.DbLanguageAudit", new[] { "LanguageTypeCode" });
            DropIndex("dbo.DbContentType", new[] { "ContentTypeCode" });
            DropIndex("dbo.DbContentAudit", new[] { "ContentTypeCode" });
            DropIndex("dbo.DbContactType", new[] { "ContactTypeCode" });
            DropIndex("dbo.DbContactAudit", new[] { "ContactTypeCode" });
            DropIndex("dbo.DbCommunicationHistoryAudit", new[] { "ActionCode" });
            // DbBaseEntityTypes had two Index calls in Up, so it needs two DropIndex calls, one
            // for each column list, ClrTypeName here and BaseEntityTypeCode next.
            DropIndex("dbo.DbBaseEntityTypes", new[] { "ClrTypeName" });
            DropIndex("dbo.DbBaseEntityTypes", new[] { "BaseEntityTypeCode" });
            DropIndex("dbo.DbAssetType", new[] { "AssetTypeCode" });
            DropIndex("dbo.DbAssetAudit", new[] { "AssetTypeCode" });
            DropIndex("dbo.DbAddressType", new[] { "AddressTypeCode" });
            DropIndex("dbo.DbAddressAudit", new[] { "AddressTypeCode" });
            DropIndex("dbo.DbActorType", new[] { "ActorTypeCode" });
            DropIndex("dbo.DbActorAudit", new[] { "ActorTypeCode" });
            DropIndex("dbo.DbAccountType", new[] { "AccountTypeCode" });
            DropIndex("dbo.DbAccountAudit", new[] { "AccountTypeCode" });
            // Tables are dropped only after every DropIndex call has run. Dropping a table also
            // removes its primary key and all of its rows.
            DropTable("dbo.DbSupportTicketHistoryType");
            DropTable("dbo.DbSupportTicketTypeAudit");
            DropTable("dbo.DbSupportTicketHistoryAudit");
            DropTable("dbo.DbSiteType");
            DropTable("dbo.DbSiteAudit");
            DropTable("dbo.DbShippingOptionAudit");
            DropTable("dbo.DbProductSkuAudit");
            DropTable("dbo.DbProductAudit");
            DropTable("dbo.DbPaymentMethodType");
            DropTable("dbo.DbPaymentMethodAudit");
            DropTable("dbo.DbOrderTypes");
            DropTable("dbo.DbOrderStatusTypes");
            DropTable("dbo.DbOrderStatusAudit");
            DropTable("dbo.DbOrderItemTypes");
            // DbOrderItemAudit and DbOrderItemKitAudit had no Index call in Up, so they appear
            // only in this pass and have no DropIndex above.
            DropTable("dbo.DbOrderItemAudit");
            DropTable("dbo.DbOrderItemKitAudit");
            DropTable("dbo.DbOrderAudit");
            DropTable("dbo.DbLanguageType");
            DropTable("dbo.DbLanguageAudit");
            DropTable("dbo.DbContentType");
            DropTable("dbo.DbContentAudit");
            DropTable("dbo.DbContactType");
            DropTable("dbo.DbContactAudit");
            DropTable("dbo.DbCommunicationHistoryAudit");
            DropTable("dbo.DbBaseEntityTypes");
            DropTable("dbo.DbAssetType");
            DropTable("dbo.DbAssetAudit");
            DropTable("dbo.DbAddressType");
            DropTable("dbo.DbAddressAudit");
            DropTable("dbo.DbActorType");
            DropTable("dbo.DbActorAudit");
            DropTable("dbo.DbAccountType");
            // After this last drop, none of the tables Up created remain.
            DropTable("dbo.DbAccountAudit");
        }
    }
}
