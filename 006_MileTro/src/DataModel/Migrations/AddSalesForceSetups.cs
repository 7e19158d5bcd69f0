/*
 * Applies and reverts one schema change for the store's Entity Framework model: the migration
 * runner calls Up to apply it and Down to undo it. The other half of this partial class supplies
 * the migration's Id and its stored target model through IMigrationMetadata. Up runs in dependency
 * order: constraints before the tables they belong to, and new tables before the keys that point
 * at them. Down mirrors that order in reverse. It can rebuild the membership tables only as empty
 * shells, because Up dropped their rows.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddSalesForceSetups : DbMigration
    {
        /// <summary>
        /// Up moves lookup tables and strips the membership tables of keys and indexes. It then
        /// creates CustomerPriority and adds the new columns and keys. The membership tables are
        /// dropped last, and their rows are deleted with them.
        /// </summary>
        public override void Up()
        {
            // MoveTable only changes the schema a table lives in; its name, rows and keys stay as
            // they are, so code mapped to the old schema name stops finding it.
            MoveTable(name: "System.PaymentMethod", newSchema: "Payments");
            MoveTable(name: "System.PaymentStatus", newSchema: "Payments");
            MoveTable(name: "System.PaymentType", newSchema: "Payments");
            MoveTable(name: "System.UserStatus", newSchema: "Contacts");
            MoveTable(name: "System.UserType", newSchema: "Contacts");
            MoveTable(name: "System.VendorTerm", newSchema: "Vendors");
            MoveTable(name: "System.ZipCode", newSchema: "Geography");
            // These keys must go before the drops at the end. Membership.Membership cannot be
            // dropped while IndividualMembership.MembershipID still references it.
            DropForeignKey("Individuals.IndividualMembership", "IndividualID", "Individuals.Individual");
            DropForeignKey("Individuals.IndividualMembership", "MembershipID", "Membership.Membership");
            DropForeignKey("Individuals.IndividualMembership", "SubscriptionID", "Payments.Subscription");
            DropIndex("Individuals.IndividualMembership", new[] { "CustomKey" });
            DropIndex("Individuals.IndividualMembership", new[] { "UpdatedDate" });
            DropIndex("Individuals.IndividualMembership", new[] { "Active" });
            DropIndex("Individuals.IndividualMembership", new[] { "IndividualID" });
            DropIndex("Individuals.IndividualMembership", new[] { "SubscriptionID" });
            DropIndex("Individuals.IndividualMembership", new[] { "MembershipID" });
            DropIndex("Membership.Membership", new[] { "CustomKey" });
            DropIndex("Membership.Membership", new[] { "UpdatedDate" });
            DropIndex("Membership.Membership", new[] { "Active" });
            DropIndex("Membership.Membership", new[] { "Name" });
            // CustomerPriority must exist before the key from SalesOrder to it is added further
            // down. Its indexes match the CustomKey, UpdatedDate, Active and Name pattern the
            // other tables use.
            CreateTable(
                "Contacts.CustomerPriority",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        UpdatedLogin = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            // Existing rows need a value for a non-null column, so every current sales order gets
            // 1900-01-01 in each of these five dates. These columns use the default datetime store
            // type, not smalldatetime.
            AddColumn("Ordering.SalesOrder", "OrderApprovedDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1)));
            AddColumn("Ordering.SalesOrder", "OrderCommitmentDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1)));
            AddColumn("Ordering.SalesOrder", "RequiredShipDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1)));
            AddColumn("Ordering.SalesOrder", "RequestedShipDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1)));
            AddColumn("Ordering.SalesOrder", "ActualShipDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1)));
            // This column is nullable, so existing orders start with no priority and the key below
            // accepts them without backfilling.
            AddColumn("Ordering.SalesOrder", "CustomerPriorityID", c => c.Int());
            // MemberSince is stored as smalldatetime, whose earliest value is 1900-01-01, so the
            // default sits at the bottom of its range.
            AddColumn("Payments.Subscription", "MemberSince", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900,1,1), storeType: "smalldatetime"));
            // The index is created before its key here, and Down drops the key before the index.
            CreateIndex("Ordering.SalesOrder", "CustomerPriorityID");
            AddForeignKey("Ordering.SalesOrder", "CustomerPriorityID", "Contacts.CustomerPriority", "ID");
            // This only indexes and constrains an existing ContactTypeID column. Adding the key
            // fails if any contact holds an ID missing from ContactType.
            CreateIndex("Contacts.Contact", "ContactTypeID");
            AddForeignKey("Contacts.Contact", "ContactTypeID", "Contacts.ContactType", "ID");
            // IndividualMembership is dropped first because it references Membership.Membership.
            DropTable("Individuals.IndividualMembership");
            DropTable("Membership.Membership");
        }
        
        /// <summary>
        /// Down runs Up's steps in reverse so that no key points at a table or column that has
        /// already gone. The membership tables come back without their old rows, and the dates
        /// added by Up are lost.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("Contacts.Contact", "ContactTypeID", "Contacts.ContactType");
            DropIndex("Contacts.Contact", new[] { "ContactTypeID" });
            // Created bare, with indexes and keys added later. The non-null Cost, MaxMembers and
            // type ID columns need no defaults because the table starts empty.
            CreateTable(
                "Membership.Membership",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        UpdatedLogin = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        Cost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MaxMembers = c.Int(nullable: false),
                        DurationTypeID = c.Int(nullable: false),
                        ProductTypeID = c.Int(nullable: false),
                        MembershipTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "Individuals.IndividualMembership",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        UpdatedLogin = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        IndividualID = c.Int(nullable: false),
                        SubscriptionID = c.Int(nullable: false),
                        MembershipID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // The SalesOrder key must be dropped before CustomerPriority's indexes, the SalesOrder
            // index and the table itself are removed.
            DropForeignKey("Ordering.SalesOrder", "CustomerPriorityID", "Contacts.CustomerPriority");
            DropIndex("Contacts.CustomerPriority", new[] { "Name" });
            DropIndex("Contacts.CustomerPriority", new[] { "Active" });
            DropIndex("Contacts.CustomerPriority", new[] { "UpdatedDate" });
            DropIndex("Contacts.CustomerPriority", new[] { "CustomKey" });
            DropIndex("Ordering.SalesOrder", new[] { "CustomerPriorityID" });
            // Dropping these columns discards any ship, approval and member-since dates written
            // after Up ran.
            DropColumn("Payments.Subscription", "MemberSince");
            DropColumn("Ordering.SalesOrder", "CustomerPriorityID");
            DropColumn("Ordering.SalesOrder", "ActualShipDate");
            DropColumn("Ordering.SalesOrder", "RequestedShipDate");
            DropColumn("Ordering.SalesOrder", "RequiredShipDate");
            DropColumn("Ordering.SalesOrder", "OrderCommitmentDate");
            DropColumn("Ordering.SalesOrder", "OrderApprovedDate");
            DropTable("Contacts.CustomerPriority");
            // Indexes are rebuilt before the keys that use these columns are added back.
            CreateIndex("Membership.Membership", "Name");
            CreateIndex("Membership.Membership", "Active");
            CreateIndex("Membership.Membership", "UpdatedDate");
            CreateIndex("Membership.Membership", "CustomKey");
            CreateIndex("Individuals.IndividualMembership", "MembershipID");
            CreateIndex("Individuals.IndividualMembership", "SubscriptionID");
            CreateIndex("Individuals.IndividualMembership", "IndividualID");
            CreateIndex("Individuals.IndividualMembership", "Active");
            CreateIndex("Individuals.IndividualMembership", "UpdatedDate");
            CreateIndex("Individuals.IndividualMembership", "CustomKey");
            // With cascadeDelete, deleting a Subscription, Membership or Individual also deletes
            // the IndividualMembership rows that point to it.
            AddForeignKey("Individuals.IndividualMembership", "SubscriptionID", "Payments.Subscription", "ID", cascadeDelete: true);
            AddForeignKey("Individuals.IndividualMembership", "MembershipID", "Membership.Membership", "ID", cascadeDelete: true);
            AddForeignKey("Individuals.IndividualMembership", "IndividualID", "Individuals.Individual", "ID", cascadeDelete: true);
            // These moves return all seven lookup tables to System. Their order differs from Up,
            // but each move is independent of the others.
            MoveTable(name: "Geography.ZipCode", newSchema: "System");
            MoveTable(name: "Payments.PaymentType", newSchema: "System");
            MoveTable(name: "Payments.PaymentStatus", newSchema: "System");
            MoveTable(name: "Payments.PaymentMethod", newSchema: "System");
            MoveTable(name: "Contacts.UserType", newSchema: "System");
            MoveTable(name: "Contacts.UserStatus", newSchema: "System");
            MoveTable(name: "Vendors.VendorTerm", newSchema: "System");
        }
    }
}
