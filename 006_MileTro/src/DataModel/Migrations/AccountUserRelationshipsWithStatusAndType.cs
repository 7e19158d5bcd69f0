/*
 * Defines one reversible schema step. Up records the creation of a table in the Accounts schema
 * that links an account to a user, plus two lookup tables that classify each link. Down removes
 * the same objects in reverse dependency order. All three tables share the same bookkeeping
 * columns: an identity ID, a required CustomKey of up to 128 characters, a required UpdatedDate,
 * an optional CreatedDate and an Active flag.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;

    public sealed partial class AccountUserRelationshipsWithStatusAndType : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Records the link table first and the two lookup tables after it; the link table's four
        /// foreign keys, two of which point at those lookup tables, are declared in its own builder
        /// chain.
        /// </summary>
        public override void Up()
        {
            // Each row ties one account to one user under one type and one status, and all four
            // references are required. With cascadeDelete, removing an account, user, status or
            // type row also deletes every link row that points at it. Every foreign key column is
            // indexed, and so are CustomKey, UpdatedDate and Active. Because the dates use
            // smalldatetime, they are stored rounded to the minute.
            CreateTable(
                "Accounts.AccountUser",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        AccountID = c.Int(nullable: false),
                        UserID = c.Int(nullable: false),
                        TypeID = c.Int(nullable: false),
                        StatusID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Accounts.Account", t => t.AccountID, cascadeDelete: true)
                .ForeignKey("Accounts.AccountUserStatus", t => t.StatusID, cascadeDelete: true)
                .ForeignKey("Accounts.AccountUserType", t => t.TypeID, cascadeDelete: true)
                .ForeignKey("Contacts.User", t => t.UserID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AccountID)
                .Index(t => t.UserID)
                .Index(t => t.TypeID)
                .Index(t => t.StatusID);
            
            // Lookup rows for link statuses, which AccountUser.StatusID references. Name is
            // required and holds up to 256 characters, Description is optional with the same
            // limit, and SortOrder is a required integer.
            CreateTable(
                "Accounts.AccountUserStatus",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(nullable: false, maxLength: 256),
                        DisplayName = c.String(),
                        Description = c.String(maxLength: 256),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name)
                .Index(t => t.DisplayName)
                .Index(t => t.SortOrder);
            
            // Matches the status table column for column and index for index; AccountUser.TypeID
            // references this table.
            CreateTable(
                "Accounts.AccountUserType",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(nullable: false, maxLength: 256),
                        DisplayName = c.String(),
                        Description = c.String(maxLength: 256),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name)
                .Index(t => t.DisplayName)
                .Index(t => t.SortOrder);
            
        }
        
        /// <summary>
        /// Undoes Up in reverse: constraints first, then indexes, then tables, so every object is
        /// still present when its drop is reached.
        /// </summary>
        public override void Down()
        {
            // Each foreign key is identified by dependent table, column and principal table,
            // matching the four ForeignKey calls in Up. They must be dropped before the tables,
            // because SQL Server refuses to drop a table that a constraint still references.
            DropForeignKey("Accounts.AccountUser", "UserID", "Contacts.User");
            DropForeignKey("Accounts.AccountUser", "TypeID", "Accounts.AccountUserType");
            DropForeignKey("Accounts.AccountUser", "StatusID", "Accounts.AccountUserStatus");
            DropForeignKey("Accounts.AccountUser", "AccountID", "Accounts.Account");
            // These drops name the same single columns that Up indexed, going table by table in
            // the reverse of the order the tables were created.
            DropIndex("Accounts.AccountUserType", new[] { "SortOrder" });
            DropIndex("Accounts.AccountUserType", new[] { "DisplayName" });
            DropIndex("Accounts.AccountUserType", new[] { "Name" });
            DropIndex("Accounts.AccountUserType", new[] { "Active" });
            DropIndex("Accounts.AccountUserType", new[] { "UpdatedDate" });
            DropIndex("Accounts.AccountUserType", new[] { "CustomKey" });
            DropIndex("Accounts.AccountUserStatus", new[] { "SortOrder" });
            DropIndex("Accounts.AccountUserStatus", new[] { "DisplayName" });
            DropIndex("Accounts.AccountUserStatus", new[] { "Name" });
            DropIndex("Accounts.AccountUserStatus", new[] { "Active" });
            DropIndex("Accounts.AccountUserStatus", new[] { "UpdatedDate" });
            DropIndex("Accounts.AccountUserStatus", new[] { "CustomKey" });
            DropIndex("Accounts.AccountUser", new[] { "StatusID" });
            DropIndex("Accounts.AccountUser", new[] { "TypeID" });
            DropIndex("Accounts.AccountUser", new[] { "UserID" });
            DropIndex("Accounts.AccountUser", new[] { "AccountID" });
            DropIndex("Accounts.AccountUser", new[] { "Active" });
            DropIndex("Accounts.AccountUser", new[] { "UpdatedDate" });
            DropIndex("Accounts.AccountUser", new[] { "CustomKey" });
            // The lookup tables can be dropped ahead of AccountUser only because its foreign keys
            // to them were removed above.
            DropTable("Accounts.AccountUserType");
            DropTable("Accounts.AccountUserStatus");
            DropTable("Accounts.AccountUser");
        }
    }
}
