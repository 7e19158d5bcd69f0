/*
 * Creates and removes six lookup tables in the Ecommerce schema. Up builds each table with an
 * identity key, an AddedDate/ModifiedDate pair, an IsActive flag with its own index and, on five
 * tables, a unique name index; Down removes the same objects again. Two foreign keys chain three
 * tables: AttributeTypeForOption points to AttributeTypeForGroup, which points to
 * AttributeTypeForGroupType. The migration Id and Target model come from the other half of this
 * partial class, which implements IMigrationMetadata.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate_4pt2 : DbMigration
    {
        /// <summary>
        /// All date columns use SQL Server smalldatetime, which keeps only whole minutes and holds
        /// 1900-01-01 to 2079-06-06, so seconds are lost and dates outside that range fail.
        /// AddedDate is required on every table, while a null ModifiedDate is allowed.
        /// </summary>
        public override void Up()
        {
            // The unique index on AddressTypeName rejects a second row with the same name, and the
            // name must be present and at most 128 characters.
            CreateTable(
                "Ecommerce.AddressType",
                c => new
                    {
                        AddressTypeID = c.Int(nullable: false, identity: true),
                        AddressTypeName = c.String(nullable: false, maxLength: 128),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AddressTypeID)
                .Index(t => t.AddressTypeName, unique: true)
                .Index(t => t.IsActive);
            
            // Both names here are non-Unicode varchar because unicode is false, and
            // StringFormatFilter has no maxLength, so it becomes varchar(max).
            // AttributeTypeForGroupName may be null, but its unique index lets only one row hold a
            // null name. Every group must carry an existing AttributeTypeForGroupTypeID.
            CreateTable(
                "Ecommerce.AttributeTypeForGroup",
                c => new
                    {
                        AttributeTypeForGroupID = c.Int(nullable: false, identity: true),
                        AttributeTypeForGroupName = c.String(maxLength: 128, unicode: false),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Description = c.String(maxLength: 256, unicode: false),
                        StringFormatFilter = c.String(unicode: false),
                        SortOrder = c.Int(nullable: false),
                        IsPublic = c.Boolean(nullable: false),
                        AttributeTypeForGroupTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AttributeTypeForGroupID)
                .ForeignKey("Ecommerce.AttributeTypeForGroupType", t => t.AttributeTypeForGroupTypeID)
                .Index(t => t.AttributeTypeForGroupName, unique: true)
                .Index(t => t.IsActive)
                .Index(t => t.AttributeTypeForGroupTypeID);
            
            // This is the parent of AttributeTypeForGroup. Its required name is limited to 100
            // characters and is unique across the table.
            CreateTable(
                "Ecommerce.AttributeTypeForGroupType",
                c => new
                    {
                        AttributeTypeForGroupTypeID = c.Int(nullable: false, identity: true),
                        AttributeTypeForGroupTypeName = c.String(nullable: false, maxLength: 100),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Description = c.String(maxLength: 1000),
                    })
                .PrimaryKey(t => t.AttributeTypeForGroupTypeID)
                .Index(t => t.AttributeTypeForGroupTypeName, unique: true)
                .Index(t => t.IsActive);
            
            // Every option must reference an existing AttributeTypeForGroup. The unique index
            // covers AttributeTypeForOptionName alone, so two options in different groups still
            // cannot share a name.
            CreateTable(
                "Ecommerce.AttributeTypeForOption",
                c => new
                    {
                        AttributeTypeForOptionID = c.Int(nullable: false, identity: true),
                        AttributeTypeForOptionName = c.String(nullable: false, maxLength: 255),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        AttributeValue = c.String(nullable: false, maxLength: 255),
                        DefaultValue = c.String(maxLength: 255),
                        SortOrder = c.Int(nullable: false),
                        IsEditable = c.Boolean(nullable: false),
                        AttributeTypeForGroupID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AttributeTypeForOptionID)
                .ForeignKey("Ecommerce.AttributeTypeForGroup", t => t.AttributeTypeForGroupID)
                .Index(t => t.AttributeTypeForOptionName, unique: true)
                .Index(t => t.IsActive)
                .Index(t => t.AttributeTypeForGroupID);
            
            // CacheGuid is the unique key for a cached entry, so inserting the same Guid twice
            // fails. Content and MimeType have no length limit and become nvarchar(max).
            CreateTable(
                "Ecommerce.ContentCash",
                c => new
                    {
                        ContentCashID = c.Int(nullable: false, identity: true),
                        CacheGuid = c.Guid(nullable: false),
                        Duration = c.Int(nullable: false),
                        Content = c.String(),
                        MimeType = c.String(),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ContentCashID)
                .Index(t => t.CacheGuid, unique: true)
                .Index(t => t.IsActive);
            
            // ExchangeRate is a nullable decimal(18,8), which leaves 10 digits before the point
            // and 8 after it. For example, 1.23456789 fits exactly, but a rate with nine decimal
            // places loses its last digit. Only CurrencyName is unique, so two rows may share a
            // Code or Symbol.
            CreateTable(
                "Ecommerce.Currency",
                c => new
                    {
                        CurrencyID = c.Int(nullable: false, identity: true),
                        CurrencyName = c.String(nullable: false, maxLength: 100),
                        AddedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Nation = c.String(nullable: false, maxLength: 100),
                        Code = c.String(nullable: false, maxLength: 100),
                        Symbol = c.String(nullable: false, maxLength: 100),
                        ExchangeRate = c.Decimal(precision: 18, scale: 8),
                    })
                .PrimaryKey(t => t.CurrencyID)
                .Index(t => t.CurrencyName, unique: true)
                .Index(t => t.IsActive);
            
        }
        
        /// <summary>
        /// Objects come off in reverse of what Up built: foreign keys first, then indexes, then
        /// tables.
        /// </summary>
        public override void Down()
        {
            // A table that another table's foreign key still references cannot be dropped, so both
            // constraints go first. Because they are already gone, AttributeTypeForGroupType can
            // be dropped before AttributeTypeForGroup below.
            DropForeignKey("Ecommerce.AttributeTypeForGroup", "AttributeTypeForGroupTypeID", "Ecommerce.AttributeTypeForGroupType");
            DropForeignKey("Ecommerce.AttributeTypeForOption", "AttributeTypeForGroupID", "Ecommerce.AttributeTypeForGroup");
            // Each index is named by its column list, which resolves to the conventional name that
            // Up gave it because Up set no explicit index names.
            DropIndex("Ecommerce.Currency", new[] { "IsActive" });
            DropIndex("Ecommerce.Currency", new[] { "CurrencyName" });
            DropIndex("Ecommerce.ContentCash", new[] { "IsActive" });
            DropIndex("Ecommerce.ContentCash", new[] { "CacheGuid" });
            DropIndex("Ecommerce.AttributeTypeForOption", new[] { "AttributeTypeForGroupID" });
            DropIndex("Ecommerce.AttributeTypeForOption", new[] { "IsActive" });
            DropIndex("Ecommerce.AttributeTypeForOption", new[] { "AttributeTypeForOptionName" });
            DropIndex("Ecommerce.AttributeTypeForGroupType", new[] { "IsActive" });
            DropIndex("Ecommerce.AttributeTypeForGroupType", new[] { "AttributeTypeForGroupTypeName" });
            DropIndex("Ecommerce.AttributeTypeForGroup", new[] { "AttributeTypeForGroupTypeID" });
            DropIndex("Ecommerce.AttributeTypeForGroup", new[] { "IsActive" });
            DropIndex("Ecommerce.AttributeTypeForGroup", new[] { "AttributeTypeForGroupName" });
            DropIndex("Ecommerce.AddressType", new[] { "IsActive" });
            DropIndex("Ecommerce.AddressType", new[] { "AddressTypeName" });
            // With no constraints left between them, the six tables can be dropped in any order,
            // and their data is lost with them.
            DropTable("Ecommerce.Currency");
            DropTable("Ecommerce.ContentCash");
            DropTable("Ecommerce.AttributeTypeForOption");
            DropTable("Ecommerce.AttributeTypeForGroupType");
            DropTable("Ecommerce.AttributeTypeForGroup");
            DropTable("Ecommerce.AddressType");
        }
    }
}
