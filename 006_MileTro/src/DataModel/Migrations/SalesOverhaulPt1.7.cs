namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SalesOverhaulPt1 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.AccountLedgerEntryItems",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        SystemNotes = c.String(maxLength: 256, unicode: false),
                        AdminNotes = c.String(unicode: false),
                        LongDescription = c.String(nullable: false, maxLength: 1000),
                        QuantityIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        QuantityOut = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Comments = c.String(nullable: false),
                        IsDiscount = c.Boolean(nullable: false),
                        GenericInt1 = c.Int(),
                        IsTax = c.Boolean(),
                        TaxRate = c.Boolean(),
                        ShippingAmount = c.String(),
                        GenericInt2 = c.Int(),
                        GenericInt3 = c.Int(),
                        CreatedByUserID = c.Int(),
                        ModifiedByUserID = c.Int(),
                        AccountLedgerEntryID = c.Int(nullable: false),
                        ItemID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.ShippingReportRequests",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        LongDescription = c.String(maxLength: 2500),
                        GenericInt1 = c.Int(nullable: false),
                        GenericInt2 = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            AddColumn("dbo.AccountLedgerEntries", "ReferralType", c => c.String());
            AddColumn("dbo.AccountLedgerEntries", "ReferralData", c => c.String());
            AddColumn("dbo.AccountLedgerEntries", "EntryType", c => c.String());
            AddColumn("dbo.Accounts", "Company", c => c.String(nullable: false, maxLength: 1000));
            AddColumn("dbo.AccountLedgerEntries", "CartID", c => c.Int());
            AddColumn("dbo.AccountLedgerEntries", "SubscriptionID", c => c.Int());
            AddColumn("dbo.AccountLedgerEntries", "ItemCount", c => c.Int(nullable: false));
            AlterColumn("dbo.Accounts", "CreatedDate", c => c.DateTime(nullable: false, storeType: "smalldatetime"));
            AlterColumn("dbo.Phones", "CreatedDate", c => c.DateTime(nullable: false, storeType: "smalldatetime"));
            AlterColumn("dbo.PhoneTypes", "GenericInt1", c => c.Int(nullable: false));
            AlterColumn("dbo.PhoneTypes", "Name", c => c.String(maxLength: 100, unicode: false));
            AddColumn("dbo.AccountLedgerEntries", "CurrentPoints", c => c.Int(nullable: false));
            AddColumn("dbo.AccountLedgerEntries", "EntryValue", c => c.Decimal(precision: 8, scale: 2));
            AddColumn("dbo.AccountLedgerEntries", "EntryPoints", c => c.Int(nullable: false));
            AddColumn("dbo.AccountLedgerEntries", "CreatedByUserID", c => c.Int(nullable: false));
            AddColumn("dbo.AccountLedgerEntries", "ModifiedByUserID", c => c.Int(nullable: false));
            AddColumn("dbo.AccountLedgerEntries", "LongDescription", c => c.String(maxLength: 2500));
            AddColumn("dbo.Accounts", "CurrentPoints", c => c.Int(nullable: false));
            AddColumn("dbo.Accounts", "CreatedByUserID", c => c.Int(nullable: false));
            AddColumn("dbo.Accounts", "ModifiedByUserID", c => c.Int(nullable: false));
            AddColumn("dbo.Accounts", "LongDescription", c => c.String(maxLength: 2500));
            AddColumn("dbo.AccountLedgerEntries", "ReferralID", c => c.Int(nullable: false));
            AddForeignKey("dbo.AccountLedgerEntryItems", "AccountLedgerEntryID", "dbo.AccountLedgerEntries", "ID", cascadeDelete: true);
            AddForeignKey("dbo.AccountLedgerEntryItems", "ItemID", "dbo.Items", "ID");
            AddForeignKey("dbo.AccountLedgerEntries", "CartID", "dbo.Carts", "ID");
            AddForeignKey("dbo.AccountLedgerEntries", "SubscriptionID", "dbo.Subscriptions", "ID");
            CreateIndex("dbo.AccountLedgerEntryItems", "AccountLedgerEntryID");
            CreateIndex("dbo.AccountLedgerEntryItems", "ItemID");
            CreateIndex("dbo.AccountLedgerEntries", "CartID");
            CreateIndex("dbo.AccountLedgerEntries", "SubscriptionID");
            DropColumn("dbo.PhoneTypes", "GenericInt2");
            DropColumn("dbo.PhoneTypes", "GenericInt3");
            DropColumn("dbo.Donations", "DonationHandlingFee");
            DropColumn("dbo.AccountLedgerEntries", "ParentCart");
            DropColumn("dbo.Accounts", "AccountCompany");
            DropColumn("dbo.Items", "FMVPriceAmount");
            DropColumn("dbo.Carts", "Type");
            DropColumn("dbo.Carts", "CodeCouponID");
            DropColumn("dbo.Carts", "ShowContactCart");
            DropColumn("dbo.Carts", "ContactTitle");
            DropColumn("dbo.Carts", "ContactFirstName");
            DropColumn("dbo.Carts", "ContactMiddleName");
            DropColumn("dbo.Carts", "ContactLastName");
            DropColumn("dbo.Carts", "ContactMaidenName");
            DropColumn("dbo.Carts", "ContactSuffix");
            DropColumn("dbo.Carts", "ContactNickname");
            DropColumn("dbo.Carts", "ContactAddress1");
            DropColumn("dbo.Carts", "ContactAddress2");
            DropColumn("dbo.Carts", "ContactAddress3");
            DropColumn("dbo.Carts", "ContactCity");
            DropColumn("dbo.Carts", "ContactState");
            DropColumn("dbo.Carts", "ContactPostalCode");
            DropColumn("dbo.Carts", "ContactPhoneCountryCode");
            DropColumn("dbo.Carts", "ContactPhoneNumber");
            DropColumn("dbo.Carts", "ContactPhoneExtension");
            RenameColumn(table: "dbo.Phones", name: "AccountAdditionalPhoneID", newName: "AccountID");
            RenameIndex(table: "dbo.Phones", name: "IX_AccountAdditionalPhoneID", newName: "IX_AccountID");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.AccountLedgerEntries", "SubscriptionID", "dbo.Subscriptions");
            DropForeignKey("dbo.AccountLedgerEntries", "CartID", "dbo.Carts");
            DropForeignKey("dbo.AccountLedgerEntryItems", "ItemID", "dbo.Items");
            DropForeignKey("dbo.AccountLedgerEntryItems", "AccountLedgerEntryID", "dbo.AccountLedgerEntries");
            DropIndex("dbo.AccountLedgerEntries", new[] { "SubscriptionID" });
            DropIndex("dbo.AccountLedgerEntries", new[] { "CartID" });
            DropIndex("dbo.AccountLedgerEntryItems", new[] { "ItemID" });
            DropIndex("dbo.AccountLedgerEntryItems", new[] { "AccountLedgerEntryID" });
            RenameIndex(table: "dbo.Phones", name: "IX_AccountID", newName: "IX_AccountAdditionalPhoneID");
            RenameColumn(table: "dbo.Phones", name: "AccountID", newName: "AccountAdditionalPhoneID");
            DropColumn("dbo.Accounts", "LongDescription");
            DropColumn("dbo.Accounts", "ModifiedByUserID");
            DropColumn("dbo.Accounts", "CreatedByUserID");
            DropColumn("dbo.Accounts", "CurrentPoints");
            DropColumn("dbo.Accounts", "Company");
            DropColumn("dbo.AccountLedgerEntries", "ReferralID");
            DropColumn("dbo.AccountLedgerEntries", "LongDescription");
            DropColumn("dbo.AccountLedgerEntries", "ModifiedByUserID");
            DropColumn("dbo.AccountLedgerEntries", "CreatedByUserID");
            DropColumn("dbo.AccountLedgerEntries", "EntryPoints");
            DropColumn("dbo.AccountLedgerEntries", "EntryValue");
            DropColumn("dbo.AccountLedgerEntries", "EntryType");
            DropColumn("dbo.AccountLedgerEntries", "CurrentPoints");
            DropColumn("dbo.AccountLedgerEntries", "ReferralData");
            DropColumn("dbo.AccountLedgerEntries", "ReferralType");
            DropColumn("dbo.AccountLedgerEntries", "SubscriptionID");
            DropColumn("dbo.AccountLedgerEntries", "CartID");
            DropColumn("dbo.AccountLedgerEntries", "ItemCount");
            DropTable("dbo.ShippingReportRequests");
            DropTable("dbo.AccountLedgerEntryItems");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id => "202011200000000_SalesOverhaulPt1";
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source => null;
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target => "H4sIAAAAAAAEAMVayXIbRxK9c8L/UIGzw0HIpLjIEePgUBQt04EWhgC8WBEIGN3dIHvYwNDTTcImdJAc9FlOM47w0Sf9zTxZ2Ssa+6J1TA8sSvmqKiurMl9mfvrGYB2djH54E47imGTjh5u7d6MBSaNfnp6mL8003pcXe8QLLqMoJW4C+zSO+ICLQ0pPt7a2AOifkA/XfieuszuFcRDTpm1xMg0IjMZ9luQwpg2E443vd8qhg7SQ9c1RLPctm3mdTkEsD5OVO/rss8FgIJi9gCjmGDIiUMxZTVwfRJYj2XhzJyX8gSD5gAnBeJQRHAtay//FNvfIokmvHem1X+i3RewYYlCEQYS0tM0/8PPSgITABR6uNJGACn3U6L0h437VTtKFp+wJGfenwG3z5vjx602WJFUdJgiQjF8cmKoQxvgKoq+stoMU6Nt234j9gRh/lPpJMZzKi44g2S6uuNxOiwI81pTmfXfYBMW+Gb+Q++Uh/yiNR898P6mG4zwZRQ70/vxsOs+SBM4rMDXl8zaalU3qOy849b45KYUynt8MNMURn43moLu2v2C6C0NeX56Tqo4IXxFnSk4XvycJLR3+chZ2Oib8RRJuO3h9GXbagP0yCnsdkP6FH/XaAP2rOOp2GfqXcdTvMwyuI4NB28wA0LczAMgfSuBuj6F/X+B7jwFxDgEaTmFAwzkMaDiHAY1UYMDBKQxoOIcBDeewHANoFAYDGs5hQMM5Kk4HmIyMIQ3nMKThHIyIJgPHEvQ+iCXrMOiHEdR3HALpOIT6fgz1HY9AOx6idkzAO54A9zxC7nmA3vMQvuch/NBj+KHH8Eef4Y8+x599jj/6MC98Po7oYt9ybEDGkZwy4mNG3EfCx4z4jYSPGvEbCR814jcSPmrEbyR81IjfSPioEb+R8FEjfiNBpEYCSY0EkhoJJDUSSGokkNRIIKmRQFIjgaRGAkmNBJIaCSQ1EkhqJJDUSCCpkUBSI4GkRgJJjQSSGgkkNRJIaiSQ1EggqZFAUiOBpEYCSY0EkhoJJDUSSGokkNRI4EltBZ4UV+BJcQWeFFeaq2sr8aS5Ak+aK/CkuQJPmivwpLnaXINnjRV41lyBZ80VeNZcgWfNFXjWXIFnzRV41lyBZ80VeNZcgWfNFXjWXIF3GmvwTmMF3mmswDuNFXinsQLvNFbgncYKvNNYgXcaK/BOYwXeaazAO40VeKexAu80VuCdxgq801iBdxor8E5jBd5prMA7jRV4p7EC7zRW4J3GCrzTWIF3GivwTmMF3mmswDuNFXinsQLvNFbgncYKvNNYgXcaK/BOYwXeaazAO40VeKexAu80VuCdxgq801iBdxor8E5jBd5prMA7jTV4p7EG7zTW4J3GGrzTWIN3GmvwTmMN3mmswTuNNXinsQbvNNbgncYavNNYg3caa/BOYw3eaazBO401eKexBu801uCdxhq801iDdxor8E5jBd5prME7jTV4p7EG7zTW4J3GGrzTWJvHE+0KPGmuwJPmCjxprsCT5go8aa7Ak+YKPGmuwJPmCjxprsCT5go8aa7Ak+YKPGmuwJPmCjxprsCT5go8aa7Ak+YKPGmuwJPmCjxprsCT5go8aa7BO401eKexBu801uCdxhq801iDdxprfLkbfvj6ALw//4nvFcALc7A3GXKASIZsTmHXEcEj83e3336BEZKyyKoLHZN1cxyS8zZgTVQcI7Ngg9lEcbPV6iK9EyjG1OKWRsffUMbD8uLhklAfz+iIGwdoIqM9biKgjQz3w0O16A8cAUBOMB6mBMfipSX8oZ92t0tbRP10uCB+DnRFaU8bD55cHaZJUt/hgQDV+OWBaQpxjC8h+toaO2iFvmr1DdgfiPlHqZ+UwKm86ggS7eKKy+80rMBjVQX4Z72qwioPORkpu+aOq7uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VRedQSpdnHF5XdaWeCxogL8817VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5VVHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVVx1Bql1ccfmdVhZ4rKgA/7xXVVjljjl5U3b1HdfXhmU7xLPyGrA/EPuPUj8phlN51REk28UVl99pZYHHigrwz3tVhVUecvKm7Oo7ru8Klu0Qz8prwP5A7D9K/aQYTuVVR5BqF1dcfqeVBR4rKsA/71UVVnnIyZuyq++4vitYtkM8K68B+wOx/yj1k2I4lVcdQapdXHH5nVYWeKyoAP+8V1VY5SEnb8quvuP6rmDZDvGsvAbsD8T+o9RPiuFUXnUEqXZxxeV3Wlngsfati1OBJx8n8CS4Ak8eT+BJcQWeJNfgSXMFPksmwWfgCrKfTIK/wRVkP5kEl8EUZD+ZBJfBFGS/n4G3wRRkv58BuMEU+Df04IdR33EIpOMQ6vsx1Hc8Au14iNoxAe94AtzzCLnnAXrPQ/ieh/C3Hsf+1uOjv/X47G89PvtHj+sLjw9Og48dLW5+xPVRxQvfKIDn5mBvMuQAkQzZnMKuI4JH5u9uv/0CIyRlkVUXOibr5jgk523AmqjYRmbBBrOJ4mar1UV6J1CMqcUtjY6/oYyH5cXDJaE+ntERNw7QREZ73ERAGxnuh4dq0R84AoCcYDxMCY7FS0v4Qz/tbpe2iPrpcEH8HOiK0p42Hjy5OkyTpL7DAwGq8csD0xTiGF9C9LU1dtAKfdXqG7A/EPOPUj8pgVN51REk2sUVl99pZYHHigrwz3tVhVUecjJSds0dV3cFy3aIZ+U1YH8g9h+lflIMp/KqI0i1iysuv9PKAo8VFeCf96oKqzzk5E3Z1Xdc3xUs2yGeldeA/YHYf5T6STGcyquOINUurrj8TisLPFZUgH/eqyqs8pCTN2VX33F9V7Bsh3hWXgP2B2L/UeonxXAqrzqCVLu44vI7rSzwWFEB/nmvqrDKQ07elF19x/VdwbId4ll5DdgfiP1HqZ8Uw6m86ghS7eKKy++0ssBjRQX4572qwioPOXlTdvUd13cFy3aIZ+U1YH8g9h+lflIMp/KqI0i1iysuv9PKAo8VFeCf96oKqzyAlx8L16wvl2+HRyS4K7nQZJwq2A5C72zhOjIjxKtFKil3j+D9MZLujUkieSfNRT2WE8tIYHh7Ccw1Nbrtkpclo9eHRHpfgYYnCO4/0C4p781t1pZI8S37KOYdKQ8VOMrx6nFP0KfH4Rsm0T1pnltStsSsWXTokLMV5D2NviUcjc1g7Wj0IhT0x2Hy2o0CphGe0EZGIesKj2ijwP1wrYervAl6e7Ahvg5UXWlPGg/YXB2m6XLX5YEA1fjlwTSFOMY2An1tjR21RF+1+gjsD8T8o9RPiuFUXnUEiXZxxeV3Wlrg8aICRP+8V2FWBZyMlN2AR/XdwbId4ll5DdgfiP3HqJ8Uw6m86ghS7eKKy++0ssBjRQWI/nmvwqwKOBkpuwGP6ruDZTvEs/IasD8Q+49RPymGU3nVEaTaxRWX32llgceKChD9816FWRVwMlJ2Ax7VdwfLdohn5TVgfyD2H6N+UgyncF/taweW7eKKy++0ssBjRQWI/nmvwqwKOBkpuwGP6ruDZTvEs/IasD8Q+49SPymGU3nVEaTaxRWX32llgceKChD9816FWRVwMlJ2Ax7VdwfLdohn5TVgfyD2H6N+UgyncF/ta4yCEJsOVz0HYqLe61Zn77VCuH6qWz3FD2+HaoOhFH1wYvrjNoZpQoRI9gQ8G2dzRImxkJiEOy2cFwM4TDS5GY1wnQ9gt9LkZjZ2cjaIvYvjqxnHWVPDQye/P2aSvtkMB7P8/tCIB2fzAs34/eEQD6Tmj0Yz17UQdqlNbmZjJ4WC6DhMXrthwDTCE9rIKKRd4REtFLgfrt14lTdBbw8yxFeBqisdSOMBm6vDNF3uujwQoIq/PJimEMf4QqCv7bGDVuijVh+B/YGYf5T6STGcyquOINEurrj8TiMLPFZUgOif9yrMqoCTkbIb8Ki+O1i2QzwrrwH7A7H/GPWTYjiVVx1Bql1ccfmdVhZ4rKgA0T/vVZhVAScjZTfgUX13sGyHeFZeA/YHYv8x6ifFcCqvOoJUu7ji8jutLPBYUQGif96rMKsCTkbKbsCj+u5g2Q7xrLwG7A/E/mPUT4rhFO6rfaVp0IfRUWg017dCCLe8tzjmaHF7D5bLBIg2oDEw6lHrsA+xEEWQ0et7PO1jF9aInzjk8mWPuKEs3xd5vUUgCuI4OkBkFgKmo0KpFiyfWjWWxq5dizROp5zgN3OlJRXKeGi0eNPHMxollR0eSFCJXx6amhAleAxK971xokboqj5tMcsBMf8o9cPaWBOePNd34zETKNvD5n7tuc9ot1+7Gek2DKjGLw/8UoijZwPQt1bYQSP0Vasvwf5AzD9K/aQYTuVVR5BoF1dcfqeVBR4rKsA/71UVVnnIyZuyq++4/lewbId4Vl4D9gdi/1HqJ8VwKq86gkS7uOLyO60s8FhRAf55r6qwykNO3pRdfcf1XcGyHeJZeQ3YH4j9R6mfFMOpvOoIUu3iisvvtLLAY0UF+Oe9qsIqDzl5U3b1Hdd3Bct2iGflNWB/IPYfpX5SDKfyqiNItYsrLr/TygKPFRXgn/eqCqs85ORN2dV3XN8VLNshnpXXgP2B2H+U+kkxnMqrjiDVLq64/E4rCzxWVIB/3qsqrPKQkzdlV99xfVewbId4Vl4D9gdi/1HqJ8VwKq86glS7uOLyO60s8FhRAf55r6qwykNO3pRdfcf1XcGyHeJZeQ3YH4j9R6mfFMOpvOoIUu3iisvvtLLAY0UF+Oe9qsIqDzl5U3b1Hdd3Bct2iGflNWB/IPYfpX5SDKfyqiNItYsrLr/TygKPFRXgn/eqCqs85ORN2dV3XN8VLNshnpXXgP2B2H+U+kkxnMqrjiDVLq64/E4rCzxWVIB/3qsqrPKQkzdlV99xfVewbId4Vl4D9gdi/1HqJ8VwKq86ghK6SLEn/wMlgddlkXxWnIIPz95V4KPghM/jREAv+FnrFBlKf5y4WuTP8eF3JZ38L0f7AtGVU7qz/D+nyT84ne/JFm75BPq8L9/TJTdjfD6YO8UGZ7ldqkV3hPH1Kuq9to4l2U0aS9WFGNTX2fbiklA/z+iI6wdoIqKDbjygjYz1u4NpZ07yQoD6yahPfJyMh8enJ0k63nV5IEC1fnlgmkIckXOIvrHGDlqhT1p9AfYHYv5R6ifFcCofOoJEu7ji8jstLfB4UQGif96rMKsCTkbKbsCj+u5g2Q7xrLwG7A/E/mPUT4rhVD50BKl2ccXld1pZ4LGiAkT/vFdhVgWcjJTdgEf13cGyHeJZeQ3YH4j9x6ifFMOpfOgIUu3iisvvtLLAY0UFiP55r8KsCjgZKbsBj+q7g2U7xLPyGrA/EPuPUT8phlP50BGk2sUVl99pZYHHigoQ/fNehVkVcDJSdgMe1XcHy3aIZ+U1YH8g9h+lflIMp/FJxVFoMNO23QsySM/K/Ba1E0bfUcbDCie8LadA7AGJgHEHvIcXA56OsRDJLkGuF3nMx0JiEJ60UFYM4BjR5EYIbxN65gRw7Gh0AwThLEM4DxDR2YDpqFCphXknVr3Fvm28RRvOU07xm7gSYgplPNRbvOnjqYtSyI4PJKjELw/NTYgSPAalHd84USN0Vev7sD8Q849SP6mEU/nQESTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVDx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VQ+dASpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU/nQEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVDx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VQ+dASpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU/nQEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVDx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VQ+dASpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU/nQEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVDx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VQ+dASpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU/nQEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHisqwD/vVRVWecjJm7Kr77i+K1i2QzwrrwH7A7H/KPWTYjiVDx1Bql1ccfmdVhZ4rKgA/7xXVVjlISdvyq6+4/quYNkO8ay8BuwPxP6j1E+K4VQ+dASpdnHF5XdaWeCxogL8815VYZWHnLwpu/qO67uCZTvEs/IasD8Q+49SPymGU/nQEaTaxRWX32llgceKCvDPe1WFVR5y8qbs6juu7wqW7RDPymvA/kDsP0r9pBhO5UNHkGoXV1x+p5UFHqsiYAWl/l1B6r8Ea4HSdxT6eAXS9Qil6xGI1yOYjkcoXo9guh7mxXPqAzZIz8qwFLUTRN9QxsMSJQwtp0DsAYlwYQe8hxcDno6xEMkuQa4XecQSYlEQj7VQ1gzgGNGIRwhvE3rmBHDsaHQDBOEsQzgPENFZh+moUKkF1ydWPc6+zRBHW07xm7gSYgplPNRjvOnjqYtSyI4PJKjELw9NTYgSPAalHd84USN0Vau3wf5AzD9K/aQYTuVDR5BoF1dcfqeVBR4rKsA/71UVVnnIyZuyq++4viaAdrmgD/sDsf8o9ZNiOJUPHUGqXVxx+Z1WFnisqAD/vFdVWOUhJ2/Krr7j+q5g2Q7xrLwG7A/E/qPUT4rhVD50BKl2ccXld1pZ4LGiAvzzXlVhlYecvCm7+o7ru4JlO8Sz8hqwPxD7j1I/KYZT+dARpNrFFZffaWWBx6oI4D21QO8XBXqvGHqnpPQwDrAuhOy6gPpyDNb1CNXrEcrXI5iuRyhfj2C6HqF4PYLpeojE9QiH6xEO1yMcrkc4XI9wuB7hcD3C4XqEw/UIh+sRDtcjHK5HOFyPcLge4XA9wuF6hMP1CIfrEQ7XIxyuRzhcj3C4HuFwPcLheoTD9QiH6xEO1yMcrkc4XI9wuB6hfD1C+XqE0vUIpesRStcjlK5HKF2PULoeoXQ9Qul6hNL1CKXrEUrXI5SuRyhdj1C6HqF0PULpeoTS9Qil6xFK1yOUrkcoXY9Qvh6hfD1C+XqE8vUI5esRytKPvhL7H/33jH/XBwYA";
    }
}
