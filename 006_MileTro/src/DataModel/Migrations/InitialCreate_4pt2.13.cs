/*
 * Creates eighteen standalone tables across the Admin, Store, Content, Locale, Penpal, Products,
 * Financial, Payment, Shipping and Promo schemas when the database moves forward past this
 * migration, and removes them when it is rolled back below it. The other half of this partial
 * class gives the Id under which Entity Framework records the step. Every table starts with the
 * same columns: an identity integer key, CreatedByUsername, CreatedDate, AccessedDate and Success.
 * No foreign keys or indexes are declared, so Up and Down share nothing except the table names,
 * which must match exactly between them.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate_4pt2 : DbMigration
    {
        /// <summary>
        /// Emits one CREATE TABLE per call, in source order. Column helpers default to nullable, so
        /// any column without nullable: false accepts NULL. On SQL Server, strings with unicode:
        /// false become varchar rather than nvarchar, and strings with no maxLength become
        /// max-length types. Every key is an IDENTITY column, so inserts must leave it unset and
        /// the database assigns 1, 2, 3 and so on.
        /// </summary>
        public override void Up()
        {
            // CreatedDate and AccessedDate use smalldatetime, which holds only dates from
            // 1900-01-01 through 2079-06-06 and rounds to the minute, so 10:15:29 is stored as
            // 10:15 and 10:15:30 as 10:16. A value outside that range, such as default(DateTime),
            // makes the insert fail. The four amount columns are decimal(18,4), at most
            // 99,999,999,999,999.9999 in magnitude, and all are required, so a row with no money
            // movement still needs zeros.
            CreateTable(
                "Admin.Audit",
                c => new
                    {
                        AuditId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        AuditTable = c.String(maxLength: 256, unicode: false),
                        AuditDetails = c.String(unicode: false),
                        AmountBefore = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AmountAfter = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AmountDifference = c.Decimal(nullable: false, precision: 18, scale: 4),
                        CurrencyConversionRateToDataDefault = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Suspicious = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AuditId);
            
            // The key column is spelled StoreCreditTheshholdId exactly as written, and any query
            // or mapping must use that spelling. Of the three int columns, only SalesOrder may be
            // NULL.
            CreateTable(
                "Store.StoreCreditThreshold",
                c => new
                    {
                        StoreCreditTheshholdId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        UserId = c.Int(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(),
                    })
                .PrimaryKey(t => t.StoreCreditTheshholdId);
            
            // Here the nullability is reversed from StoreCreditThreshold: PostalCode is optional
            // and SalesOrder is required. HtmlText has no unicode flag and no length, so it is
            // nvarchar(max) and keeps any Unicode text.
            CreateTable(
                "Content.Window",
                c => new
                    {
                        WindowId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        HtmlText = c.String(),
                        PostalCode = c.Int(),
                        SalesOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.WindowId);
            
            // HtmlText here is varchar(max), unlike the nvarchar(max) in Window, so on SQL Server
            // characters outside the database code page are replaced when saved. FileExtension
            // allows up to 256 characters.
            CreateTable(
                "Content.HtmlComponent",
                c => new
                    {
                        HtmlComponentId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        FileExtension = c.String(maxLength: 256, unicode: false),
                        HtmlText = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.HtmlComponentId);
            
            // ErrorDetails is required varchar(1000), so a null message, or one longer than 1000
            // characters, is rejected by SQL Server. Both originating ids are required ints with
            // no foreign key, so the database never checks that they point to existing rows.
            CreateTable(
                "Admin.Error",
                c => new
                    {
                        ErrorId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        ErrorDetails = c.String(nullable: false, maxLength: 1000, unicode: false),
                        ErrorOriginatingUserId = c.Int(nullable: false),
                        ErrorOriginatingEntityId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ErrorId);
            
            // CurrencyISO4217Code is an optional int, so codes are held as numbers and leading
            // zeros are lost: a value written 036 is stored as 36.
            CreateTable(
                "Locale.Currency",
                c => new
                    {
                        CurrencyId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        CurrencyISO4217Code = c.Int(),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.CurrencyId);
            
            // Despite its name, OptionalAttachedFileID is declared nullable: false, so every row
            // must carry an integer there, even a letter with nothing attached.
            CreateTable(
                "Penpal.PenpalLetter",
                c => new
                    {
                        PenpalLetterId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        SendToUserId = c.Int(nullable: false),
                        OptionalAttachedFileID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PenpalLetterId);
            
            // UpcCode is required varchar(900). At 900 bytes it stays within SQL Server's 900-byte
            // index key limit, so the column can be indexed. Description is varchar(max).
            CreateTable(
                "Products.ProductConfigurator",
                c => new
                    {
                        ProductConfiguratorId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        UpcCode = c.String(nullable: false, maxLength: 900, unicode: false),
                        Description = c.String(unicode: false),
                    })

                .PrimaryKey(t => t.ProductConfiguratorId);
            
            // Only Index may be NULL; SetAsPrimary and PostalCode are required ints. Index is a
            // reserved word in T-SQL, so the generated SQL brackets it, and hand-written SQL
            // against this table must write [Index] as well.
            CreateTable(
                "Financial.EntityCreditCard",
                c => new
                    {
                        EntityCreditCardId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        Index = c.Int(),
                        SetAsPrimary = c.Int(nullable: false),
                        PostalCode = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntityCreditCardId);
            
            // From this table on, CreatedByUsername omits unicode: false, so it is nvarchar(128)
            // instead of the varchar(128) used above. FileContent is binary(1000), and fixed
            // length means SQL Server right-pads shorter values with zero bytes: a 10-byte value
            // reads back as 1000 bytes.
            CreateTable(
                "Content.Email",
                c => new
                    {
                        EmailId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        FileContent = c.Binary(fixedLength: true, maxLength: 1000),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EmailId);

            // The five required int columns PostalCode, SalesOrder, Pricing, Pharmacist and Time
            // repeat unchanged in every table from Email through OrderPromoCode. None has a
            // default, so every insert must supply each one.
            CreateTable(
                "Financial.CreditCardType",
                c => new
                    {
                        CreditCardTypeId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CreditCardTypeId);
            
            // The column list is identical to CreditCardType's apart from the key name, but the
            // two tables are separate, so a change to one shape does not carry over to the other.
            CreateTable(
                "Financial.BillingMethod",
                c => new
                    {
                        BillingMethodId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.BillingMethodId);
            
            // Adds a required int Status and an optional Note. Because Note has no unicode flag,
            // it is nvarchar(900), which holds up to 900 characters.
            CreateTable(
                "Store.Permission",
                c => new
                    {
                        PermissionId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        Status = c.Int(nullable: false),
                        Note = c.String(maxLength: 900),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.PermissionId);
            
            // Payment is a schema of its own, separate from Financial. The SQL Server generator
            // creates a missing schema before the table, and Down drops only the tables, so the
            // schemas remain after a rollback.
            CreateTable(
                "Payment.PaymentMethod",
                c => new
                    {
                        PaymentMethodId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.PaymentMethodId);
            
            // Same shared column list as PaymentMethod, in the Shipping schema. It has no link to
            // any order or payment table.
            CreateTable(
                "Shipping.ShippingMethod",
                c => new
                    {
                        ShippingMethodId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.ShippingMethodId);
            
            // Sits in the Products schema beside ProductConfigurator, but no column ties the two
            // tables together.
            CreateTable(
                "Products.ProductStatus",
                c => new
                    {
                        ProductStatusId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.ProductStatusId);
            
            // Code is optional nvarchar(128) with no unique constraint, so the database accepts
            // duplicate codes and NULL.
            CreateTable(
                "Promo.PromoCode",
                c => new
                    {
                        PromoCodeId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        Code = c.String(maxLength: 128),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.PromoCodeId);
            
            // Apply, Suspend and Cancelled are three independent required bits. The database
            // allows all three to be true at once, so any rule between them must be kept in code.
            // No column here refers to a PromoCode row.
            CreateTable(
                "Promo.OrderPromoCode",
                c => new
                    {
                        OrderPromoCodeId = c.Int(nullable: false, identity: true),
                        CreatedByUsername = c.String(maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        AccessedDate = c.DateTime(storeType: "smalldatetime"),
                        Success = c.Boolean(nullable: false),
                        Apply = c.Boolean(nullable: false),
                        Suspend = c.Boolean(nullable: false),
                        Cancelled = c.Boolean(nullable: false),
                        PostalCode = c.Int(nullable: false),
                        SalesOrder = c.Int(nullable: false),
                        Pricing = c.Int(nullable: false),
                        Pharmacist = c.Int(nullable: false),
                        Time = c.Int(nullable: false),
                    })

                .PrimaryKey(t => t.OrderPromoCodeId);
            
        }
        
        /// <summary>
        /// Drops the same eighteen tables in exactly the reverse of their creation order, deleting
        /// all their rows. Since no foreign keys exist, any order would succeed here. Reverse order
        /// still means that a table created later in Up is removed before the ones created earlier.
        /// </summary>
        public override void Down()
        {
            // This was the last table created in Up, so it is dropped first.
            DropTable("Promo.OrderPromoCode");
            DropTable("Promo.PromoCode");
            DropTable("Products.ProductStatus");
            DropTable("Shipping.ShippingMethod");
            DropTable("Payment.PaymentMethod");
            DropTable("Store.Permission");
            DropTable("Financial.BillingMethod");
            DropTable("Financial.CreditCardType");
            DropTable("Content.Email");
            DropTable("Financial.EntityCreditCard");
            DropTable("Products.ProductConfigurator");
            DropTable("Penpal.PenpalLetter");
            DropTable("Locale.Currency");
            DropTable("Admin.Error");
            DropTable("Content.HtmlComponent");
            DropTable("Content.Window");
            DropTable("Store.StoreCreditThreshold");
            // Audit was created first, so it is dropped last. After this call every table Up added
            // is gone, although the schemas remain.
            DropTable("Admin.Audit");
        }
    }
}
