/*
 * Defines an Entity Framework code-first migration that builds eight tables in the Ecommerce
 * schema when applied and removes them when rolled back. Up makes one CreateTable call per table.
 * Each table declares a database-generated integer key, then the same four bookkeeping columns
 * (UserhostGUID, CreatedDate, ModifiedDate, IsActive), then its own fields. Down drops the same
 * eight tables in exactly the reverse order. No foreign keys or indexes are declared, so id
 * columns that name other tables are plain integers the database does not check.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Each CreateTable builds its columns from the lambda's anonymous type and then names the
        /// primary key. A column given no nullable argument is created nullable, so only columns
        /// marked nullable: false reject missing values.
        /// </summary>
        public override void Up()
        {
            // smalldatetime holds dates from 1900-01-01 to 2079-06-06 to the minute, so seconds
            // are dropped and dates outside that range fail on insert. Decimal(18,4) keeps four
            // decimal places and up to fourteen integer digits, for example 12345678901234.5678.
            // MetaKey here is Unicode and capped at 10 characters, while MetaData is an integer.
            CreateTable(
                "Ecommerce.AddressMeta",
                c => new
                    {
                        AddressMetaId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        MetaValue = c.Decimal(precision: 18, scale: 4),
                        MetaAmount = c.Decimal(precision: 18, scale: 4),
                        AddressId = c.Int(),
                        MetaStatus = c.Int(),
                        MetaKey = c.String(maxLength: 10),
                        MetaData = c.Int(),
                        LanguageId = c.Int(nullable: false),
                        MetaSortOrder = c.Int(),
                    })
                .PrimaryKey(t => t.AddressMetaId);
            
            // AddressLine2 has no maxLength, so it becomes an unbounded non-Unicode column.
            // AddressLine1, by contrast, is capped at 256 characters.
            CreateTable(
                "Ecommerce.Address",
                c => new
                    {
                        AddressId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        AddressLine1 = c.String(maxLength: 256, unicode: false),
                        AddressLine2 = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.AddressId);
            
            // AssociationStatus and AssociationType are required integers with no default, so
            // every insert must supply both.
            CreateTable(
                "Ecommerce.Association",
                c => new
                    {
                        AssociationId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        AssociationStatus = c.Int(nullable: false),
                        AssociationType = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AssociationId);
            
            // All four Meta text columns are non-Unicode and capped at 100 characters.
            // MetaSortOrder, MetaQuantity and LanguageId are required here, whereas AddressMeta
            // lets its sort order be null.
            CreateTable(
                "Ecommerce.AssociationMeta",
                c => new
                    {
                        AssociationMetaId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        MetaType = c.String(maxLength: 100, unicode: false),
                        MetaKey = c.String(maxLength: 100, unicode: false),
                        MetaValue = c.String(maxLength: 100, unicode: false),
                        MetaData = c.String(maxLength: 100, unicode: false),
                        MetaSortOrder = c.Int(nullable: false),
                        MetaQuantity = c.Int(nullable: false),
                        LanguageId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AssociationMetaId);
            
            // ClientId is a nullable integer with no constraint behind it. A meta row may
            // therefore exist with no client at all, or with an id that no Client row has.
            CreateTable(
                "Ecommerce.ClientMeta",
                c => new
                    {
                        ClientMetaId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        ClientId = c.Int(),
                        MetaKey = c.String(maxLength: 50, unicode: false),
                        MetaData = c.String(maxLength: 50, unicode: false),
                        IsDefault = c.Boolean(),
                        MetaSortOrder = c.Int(),
                        LanguageId = c.Int(),
                    })
                .PrimaryKey(t => t.ClientMetaId);
            
            // ClientType is the only column specific to this table, and it may be null.
            CreateTable(
                "Ecommerce.Client",
                c => new
                    {
                        ClientId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        ClientType = c.Int(),
                    })
                .PrimaryKey(t => t.ClientId);
            
            // MetaLabel and MetaKey are required but have no length limit, so they become
            // unbounded Unicode columns. MetaData here is a required smalldatetime, while the
            // other meta tables store MetaData as a string or an integer.
            CreateTable(
                "Ecommerce.CredentialMeta",
                c => new
                    {
                        CredentialMetaId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        MetaLabel = c.String(nullable: false),
                        MetaKey = c.String(nullable: false),
                        MetaData = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        MetaSortOrder = c.Int(nullable: false),
                        LanguageId = c.Int(),
                        CredentialId = c.Int(),
                    })
                .PrimaryKey(t => t.CredentialMetaId);
            
            // IsVerified and CredentialType must be supplied on every insert, since both are
            // non-nullable and neither has a default.
            CreateTable(
                "Ecommerce.Credential",
                c => new
                    {
                        CredentialId = c.Int(nullable: false, identity: true),
                        UserhostGUID = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        IsVerified = c.Boolean(nullable: false),
                        CredentialType = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CredentialId);
            
        }
        
        /// <summary>
        /// Down undoes Up by dropping each table Up created, running from the last one created to
        /// the first.
        /// </summary>
        public override void Down()
        {
            // Each drop removes the table together with its rows. Because no constraints link
            // these tables, none of the drops depends on another having run first.
            DropTable("Ecommerce.Credential");
            DropTable("Ecommerce.CredentialMeta");
            DropTable("Ecommerce.Client");
            DropTable("Ecommerce.ClientMeta");
            DropTable("Ecommerce.Association");
            DropTable("Ecommerce.AssociationMeta");
            DropTable("Ecommerce.Address");
            DropTable("Ecommerce.AddressMeta");
        }
    }
}
