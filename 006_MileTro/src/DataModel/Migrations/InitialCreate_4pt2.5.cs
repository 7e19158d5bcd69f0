/*
 * Defines a code-based Entity Framework 6 migration that creates two tables, one for copy entries
 * and one for customer segments, and can remove them again. The migration runner calls Up and
 * Down; they are not called directly. Up runs when the database moves to this migration, and Down
 * runs when it is rolled back past it. Up creates both tables with identity primary keys,
 * non-Unicode varchar text columns and smalldatetime timestamps. Down drops the tables in the
 * reverse order of their creation.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [@System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Builds the schema operations for both tables, and EF turns each CreateTable call into
        /// one CREATE TABLE statement. Columns marked nullable: false reject NULL. All other
        /// columns accept it, including sortOrder, modifiedDateTime and every string column.
        /// </summary>
        public override void Up()
        {
            // Copy entries, keyed by the identity column copyId. The unique index on secureId
            // stops two rows from sharing a value, and SQL Server also lets only one row hold NULL
            // there. smalldatetime stores values to the minute between 1900 and 2079, so 10:30:45
            // is stored as 10:31. A string with no maxLength, such as htmlBeforeTitle, becomes
            // varchar(max).
            CreateTable(
                "dalrafen_copies",
                c => new
                    {
                        copyId = c.Int(nullable: false, identity: true),
                        secureId = c.String(maxLength: 128, unicode: false),
                        createdDateTime = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        modifiedDateTime = c.DateTime(storeType: "smalldatetime"),
                        isActive = c.Boolean(nullable: false),
                        name = c.String(maxLength: 256, unicode: false),
                        htmlBeforeTitle = c.String(unicode: false),
                        htmlAfterTitle = c.String(maxLength: 64, unicode: false),
                        keyResponsibility = c.String(maxLength: 64, unicode: false),
                        description = c.String(maxLength: 256, unicode: false),
                        features = c.String(maxLength: 1000, unicode: false),
                        benefits = c.String(maxLength: 500, unicode: false),
                        specifications = c.String(maxLength: 500, unicode: false),
                        warranty = c.String(maxLength: 500, unicode: false),
                        callToAction = c.String(maxLength: 100, unicode: false),
                        cssClass = c.String(maxLength: 20, unicode: false),
                        showTitle = c.Boolean(nullable: false),
                        showDescription = c.Boolean(nullable: false),
                        sortOrder = c.Int(),
                    })
                .PrimaryKey(t => t.copyId)
                .Index(t => t.secureId, unique: true, name: "IDX_AK_Copy_SecureId");
            
            // Customer segment records, keyed only by the identity column customerSegmentId.
            // customerSegmentSecureId gets no index, so nothing here stops duplicate values. The
            // Decimal(18, 2) columns keep two places after the point, so 1234.567 is stored as
            // 1234.57, with up to 16 digits before the point. Most text columns are varchar(50),
            // while customerCityLike allows 200.
            CreateTable(
                "dalrafen_customerSegments",
                c => new
                    {
                        customerSegmentId = c.Int(nullable: false, identity: true),
                        customerSegmentSecureId = c.String(maxLength: 128, unicode: false),
                        createdDateTime = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        modifiedDateTime = c.DateTime(storeType: "smalldatetime"),
                        isActive = c.Boolean(nullable: false),
                        customerSegmentName = c.String(maxLength: 50, unicode: false),
                        lastOrderRecepie = c.String(maxLength: 50, unicode: false),
                        lastOrderDate = c.DateTime(storeType: "smalldatetime"),
                        lastOrderTotal = c.Decimal(precision: 18, scale: 2),
                        lastOrderUser = c.String(maxLength: 50, unicode: false),
                        lastOrderAddress1 = c.String(maxLength: 50, unicode: false),
                        lastOrderAddress2 = c.String(maxLength: 50, unicode: false),
                        lastOrderAddress3 = c.String(maxLength: 50, unicode: false),
                        lastOrderCity = c.String(maxLength: 50, unicode: false),
                        lastOrderState = c.String(maxLength: 50, unicode: false),
                        lastOrderZip = c.String(maxLength: 50, unicode: false),
                        epiStartDate = c.DateTime(storeType: "smalldatetime"),
                        roleSecureId = c.String(maxLength: 50, unicode: false),
                        roleName = c.String(maxLength: 50, unicode: false),
                        subrootSecureId = c.String(maxLength: 50, unicode: false),
                        subRootName = c.String(maxLength: 50, unicode: false),
                        createUserFirstName = c.String(maxLength: 50, unicode: false),
                        createUserLastName = c.String(maxLength: 50, unicode: false),
                        createUserPhone = c.String(maxLength: 50, unicode: false),
                        createUserEmail = c.String(maxLength: 50, unicode: false),
                        createUserOrganization = c.String(maxLength: 50, unicode: false),
                        modifyUserFirstName = c.String(maxLength: 50, unicode: false),
                        modifyUserLastName = c.String(maxLength: 50, unicode: false),
                        modifyUserPhone = c.String(maxLength: 50, unicode: false),
                        modifyUserEmail = c.String(maxLength: 50, unicode: false),
                        customerLowerTotalSpent = c.Decimal(precision: 18, scale: 2),
                        customerHighterTotalSpent = c.Decimal(precision: 18, scale: 2),
                        modifyUserOrganization = c.String(maxLength: 50, unicode: false),
                        customerStateLike = c.String(maxLength: 50, unicode: false),
                        startDate = c.DateTime(storeType: "smalldatetime"),
                        customerCityLike = c.String(maxLength: 200, unicode: false),
                        sortOrder = c.Int(),
                    })
                .PrimaryKey(t => t.customerSegmentId);
        }
        
        /// <summary>
        /// Reverses Up by dropping both tables, and every row in them is lost with the tables.
        /// </summary>
        public override void Down()
        {
            // The drops run in the reverse order of creation, so the table created last is removed
            // first.
            DropTable("dalrafen_customerSegments");
            DropTable("dalrafen_copies");
        }
    }
}
