/*
 * Creates and removes the schema for five tables through Entity Framework 6 migrations. Up builds
 * each table in turn, and Down reverses Up by removing the one index and then the tables. The
 * other half of this partial class supplies the migration's identifier and stored target model.
 * Every table shares the same leading columns: an identity key, a UniqueKey string, a required
 * InsertDate, a nullable UpdateDate and a required IsActive flag.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate_4pt2 : DbMigration
    {
        /// <summary>
        /// Runs when the migration is applied. No foreign keys are declared, so each table stands
        /// alone and the creation order places no constraints on the others.
        /// </summary>
        public override void Up()
        {
            // On SQL Server, unicode: false maps strings to varchar, so a maxLength of 100 allows
            // 100 single-byte characters. The smalldatetime columns keep minute precision within
            // 1900-01-01 to 2079-06-06, so a value like 0001-01-01 fails on insert.
            // FooFreeTextField5 has no store type and therefore gets datetime. The Index call puts
            // a nonunique index on FooString, named by convention.
            CreateTable(
                "dbo.FooAuto",
                c => new
                    {
                        FooAutoId = c.Int(nullable: false, identity: true),
                        UniqueKey = c.String(maxLength: 128, unicode: false),
                        InsertDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        FooDateTime = c.DateTime(storeType: "smalldatetime"),
                        FooLabel = c.String(maxLength: 100, unicode: false),
                        FooString = c.String(maxLength: 100, unicode: false),
                        FooString100 = c.String(maxLength: 100, unicode: false),
                        FooString2_11 = c.String(maxLength: 100, unicode: false),
                        FooString2_12 = c.String(maxLength: 100, unicode: false),
                        FooString2_13 = c.String(maxLength: 100, unicode: false),
                        FooString2_14 = c.String(maxLength: 100, unicode: false),
                        FooString2_15 = c.String(maxLength: 100, unicode: false),
                        FooString2_16 = c.String(maxLength: 100, unicode: false),
                        FooString2_17 = c.String(maxLength: 100, unicode: false),
                        FooFreeTextField = c.String(maxLength: 50, unicode: false),
                        FooFreeTextField2 = c.String(maxLength: 100, unicode: false),
                        FooFreeTextField3 = c.String(maxLength: 100, unicode: false),
                        FooFreeTextField4 = c.String(maxLength: 50, unicode: false),
                        FooFreeTextField5 = c.DateTime(),
                        FooFreeTextFieldA = c.String(maxLength: 50, unicode: false),
                        FooFreeTextFieldB = c.String(maxLength: 50, unicode: false),
                        BoolBit = c.Boolean(nullable: false),
                        ForeignKeyField = c.Int(),
                    })
                .PrimaryKey(t => t.FooAutoId)
                .Index(t => t.FooString);
            
            // A precision of 8 with scale 2 leaves six whole digits, so the largest value each
            // decimal column holds is 999999.99. FootInt2_4 is the only required integer here, so
            // inserts must always supply it.
            CreateTable(
                "dbo.FooCoreForeignAuto",
                c => new
                    {
                        FooCoreForeignAutoId = c.Int(nullable: false, identity: true),
                        UniqueKey = c.String(maxLength: 128, unicode: false),
                        InsertDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        FooDateTime = c.DateTime(storeType: "smalldatetime"),
                        FooDateTime2_2 = c.DateTime(storeType: "smalldatetime"),
                        FooDateTime2_3 = c.DateTime(storeType: "smalldatetime"),
                        FooDateTime2_4 = c.DateTime(storeType: "smalldatetime"),
                        FooDecimal = c.Decimal(precision: 8, scale: 2),
                        FooDecimal2_2 = c.Decimal(precision: 8, scale: 2),
                        FooDecimal2_3 = c.Decimal(precision: 8, scale: 2),
                        FooFreeTextField = c.String(maxLength: 50, unicode: false),
                        FootInt = c.Int(),
                        FootInt2_2 = c.Int(),
                        FootInt2_3 = c.Int(),
                        FootInt2_4 = c.Int(nullable: false),
                        FootInt2_5 = c.Int(),
                        FootInt2_6 = c.Int(),
                        FootInt2_7 = c.Int(),
                    })
                .PrimaryKey(t => t.FooCoreForeignAutoId);
            
            // Description has no maxLength, so it becomes varchar(max), while Name is capped at
            // 256.
            CreateTable(
                "dbo.Person",
                c => new
                    {
                        PersonId = c.Int(nullable: false, identity: true),
                        UniqueKey = c.String(maxLength: 128, unicode: false),
                        InsertDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.PersonId);
            
            // FooString is unbounded varchar(max), and FooString64 and FooString2_2 both cap at 64
            // characters.
            CreateTable(
                "dbo.FooCoreForeignLookup",
                c => new
                    {
                        FooCoreForeignLookupId = c.Int(nullable: false, identity: true),
                        UniqueKey = c.String(maxLength: 128, unicode: false),
                        InsertDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        FooLabel = c.String(maxLength: 256, unicode: false),
                        FooString = c.String(unicode: false),
                        FooString64 = c.String(maxLength: 64, unicode: false),
                        FooString2_2 = c.String(maxLength: 64, unicode: false),
                        FooString256 = c.String(maxLength: 256, unicode: false),
                        FootInt = c.Int(),
                    })
                .PrimaryKey(t => t.FooCoreForeignLookupId);
            
            // TimeStampOffSet is a required integer. The table is new and empty, so no default
            // value is needed for existing rows.
            CreateTable(
                "dbo.FooCoreForeignManual",
                c => new
                    {
                        FooCoreForeignManualId = c.Int(nullable: false, identity: true),
                        UniqueKey = c.String(maxLength: 128, unicode: false),
                        InsertDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdateDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        FooLabel = c.String(maxLength: 256, unicode: false),
                        FooString = c.String(unicode: false),
                        TimeStampOffSet = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.FooCoreForeignManualId);
            
        }
        
        /// <summary>
        /// Runs when the migration is rolled back, undoing the steps of Up in reverse order.
        /// </summary>
        public override void Down()
        {
            // Drops the index that Up created on FooAuto.FooString, so it is removed before its
            // table is dropped.
            DropIndex("dbo.FooAuto", new[] { "FooString" });
            // The tables are dropped in the reverse of their creation order. Their rows are
            // deleted with them.
            DropTable("dbo.FooCoreForeignManual");
            DropTable("dbo.FooCoreForeignLookup");
            DropTable("dbo.Person");
            DropTable("dbo.FooCoreForeignAuto");
            DropTable("dbo.FooAuto");
        }
    }
}
