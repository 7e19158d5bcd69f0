/*
 * Moves the note and template tables from the Generics schema to the System schema, then replaces
 * the EntityNote link table with owner columns on the note table itself; Down reverses every step
 * in mirror order. The Entity Framework migrations runner calls these methods, using the migration
 * id and target model supplied by the other half of this partial class. In both methods the order
 * matters: foreign keys and indexes on a column or table are removed before that column or table
 * is moved or dropped, and are added back only once their columns exist. Rows in EntityNote, in
 * EntityType and in the user Notes column are lost on Up and come back empty on Down.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class NotesUpdates : DbMigration
    {
        /// <summary>
        /// Moves the schema first, so every later step in this method refers to the moved tables by
        /// their System names.
        /// </summary>
        public override void Up()
        {
            // Entity Framework builds a default constraint name from the schema-qualified table
            // names. Dropping these keys before the move and adding them again after it gives them
            // names that match the System tables, which later drops by table name (as in Down)
            // depend on.
            DropForeignKey("Generics.TemplateData", "TemplatePropertyID", "Generics.TemplateProperty");
            DropForeignKey("Generics.TemplateProperty", "TemplateID", "Generics.Template");
            DropForeignKey("Generics.Note", "CreatedByUserID", "Contacts.User");
            DropForeignKey("Generics.Note", "UpdatedByUserID", "Contacts.User");
            // Only the schema changes; the rows and columns of each table stay in place.
            MoveTable(name: "Generics.Note", newSchema: "System");
            MoveTable(name: "Generics.TemplateData", newSchema: "System");
            MoveTable(name: "Generics.TemplateProperty", newSchema: "System");
            MoveTable(name: "Generics.Template", newSchema: "System");
            // No principal column is given, so each key points at the primary key of the
            // referenced table.
            AddForeignKey("System.Note", "UpdatedByUserID", "Contacts.User");
            AddForeignKey("System.Note", "CreatedByUserID", "Contacts.User");
            AddForeignKey("System.TemplateProperty", "TemplateID", "System.Template");
            AddForeignKey("System.TemplateData", "TemplatePropertyID", "System.TemplateProperty");

            // The NoteID key still carries the name it was created under, so it must be dropped
            // using the old Generics.Note name even though the table has already moved.
            DropForeignKey("Generics.EntityNote", "CreatedByUserID", "Contacts.User");
            DropForeignKey("Generics.EntityNote", "EntityTypeID", "System.EntityType");
            DropForeignKey("Generics.EntityNote", "NoteID", "Generics.Note");
            DropForeignKey("Generics.EntityNote", "NoteTypeID", "System.NoteType");
            DropForeignKey("Generics.EntityNote", "UpdatedByUserID", "Contacts.User");
            // Indexes are dropped by column list, from which Entity Framework derives the index
            // name. They must go before their tables are dropped at the end of this method.
            DropIndex("Generics.EntityNote", new[] { "CustomKey" });
            DropIndex("Generics.EntityNote", new[] { "UpdatedDate" });
            DropIndex("Generics.EntityNote", new[] { "Active" });
            DropIndex("Generics.EntityNote", new[] { "CreatedByUserID" });
            DropIndex("Generics.EntityNote", new[] { "UpdatedByUserID" });
            DropIndex("Generics.EntityNote", new[] { "EntityTypeID" });
            DropIndex("Generics.EntityNote", new[] { "NoteID" });
            DropIndex("Generics.EntityNote", new[] { "NoteTypeID" });
            DropIndex("System.EntityType", new[] { "CustomKey" });
            DropIndex("System.EntityType", new[] { "UpdatedDate" });
            DropIndex("System.EntityType", new[] { "Active" });
            DropIndex("System.EntityType", new[] { "Name" });
            // NoteTypeID is required, so every note must have a type. The owner columns after it
            // are nullable, and nothing here forces a note to point at exactly one owner. For
            // example, a note with only AccountID set has all of the others null.
            AddColumn("System.Note", "NoteTypeID", c => c.Int(nullable: false));
            AddColumn("System.Note", "PurchaseOrderID", c => c.Int());
            AddColumn("System.Note", "SalesOrderID", c => c.Int());
            AddColumn("System.Note", "AccountID", c => c.Int());
            AddColumn("System.Note", "UserID", c => c.Int());
            AddColumn("System.Note", "InvoiceID", c => c.Int());
            AddColumn("System.Note", "QuoteID", c => c.Int());
            AddColumn("System.Note", "CartID", c => c.Int());
            // Gives each new foreign key column its own index, which speeds up fetching all notes
            // for one owner.
            CreateIndex("System.Note", "NoteTypeID");
            CreateIndex("System.Note", "PurchaseOrderID");
            CreateIndex("System.Note", "SalesOrderID");
            CreateIndex("System.Note", "AccountID");
            CreateIndex("System.Note", "UserID");
            CreateIndex("System.Note", "InvoiceID");
            CreateIndex("System.Note", "QuoteID");
            CreateIndex("System.Note", "CartID");
            // These keys have no cascade, so deleting an account, cart, invoice, order, quote or
            // user that still has notes pointing at it is refused by the database.
            AddForeignKey("System.Note", "AccountID", "Accounts.Account", "ID");
            AddForeignKey("System.Note", "CartID", "Shopping.Cart", "ID");
            AddForeignKey("System.Note", "InvoiceID", "Sales.Invoice", "ID");
            // This is the only cascading key here: deleting a note type also deletes every note of
            // that type.
            AddForeignKey("System.Note", "NoteTypeID", "System.NoteType", "ID", cascadeDelete: true);
            AddForeignKey("System.Note", "PurchaseOrderID", "Purchasing.PurchaseOrder", "ID");
            AddForeignKey("System.Note", "QuoteID", "Sales.Quote", "ID");
            AddForeignKey("System.Note", "SalesOrderID", "Sales.SalesOrder", "ID");
            AddForeignKey("System.Note", "UserID", "Contacts.User", "ID");
            // The free-text notes stored on each user are discarded, not copied into the note
            // table.
            DropColumn("Contacts.User", "Notes");
            DropColumn("System.NoteType", "IsEntity");
            DropTable("Generics.EntityNote");
            DropTable("System.EntityType");
        }
        
        /// <summary>
        /// Undoes Up step by step in reverse. The tables and columns it restores are empty, because
        /// Up discarded their contents.
        /// </summary>
        public override void Down()
        {
            // Both tables are created bare, without indexes or foreign keys; those are added
            // further down once every table they refer to exists.
            CreateTable(
                "System.EntityType",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "Generics.EntityNote",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        CreatedByUserID = c.Int(nullable: false),
                        UpdatedByUserID = c.Int(),
                        EntityID = c.Int(),
                        EntityTypeID = c.Int(nullable: false),
                        NoteID = c.Int(nullable: false),
                        NoteTypeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            AddColumn("System.NoteType", "IsEntity", c => c.Boolean(nullable: false));
            // This brings back the user notes column as a non-Unicode column of at most 2000
            // characters, with every value empty.
            AddColumn("Contacts.User", "Notes", c => c.String(maxLength: 2000, unicode: false));
            // The new owner columns cannot be dropped while a foreign key or index still uses
            // them, so keys go first, then indexes, then columns.
            DropForeignKey("System.Note", "UserID", "Contacts.User");
            DropForeignKey("System.Note", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("System.Note", "QuoteID", "Sales.Quote");
            DropForeignKey("System.Note", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            DropForeignKey("System.Note", "NoteTypeID", "System.NoteType");
            DropForeignKey("System.Note", "InvoiceID", "Sales.Invoice");
            DropForeignKey("System.Note", "CartID", "Shopping.Cart");
            DropForeignKey("System.Note", "AccountID", "Accounts.Account");
            DropIndex("System.Note", new[] { "CartID" });
            DropIndex("System.Note", new[] { "QuoteID" });
            DropIndex("System.Note", new[] { "InvoiceID" });
            DropIndex("System.Note", new[] { "UserID" });
            DropIndex("System.Note", new[] { "AccountID" });
            DropIndex("System.Note", new[] { "SalesOrderID" });
            DropIndex("System.Note", new[] { "PurchaseOrderID" });
            DropIndex("System.Note", new[] { "NoteTypeID" });
            DropColumn("System.Note", "CartID");
            DropColumn("System.Note", "QuoteID");
            DropColumn("System.Note", "InvoiceID");
            DropColumn("System.Note", "UserID");
            DropColumn("System.Note", "AccountID");
            DropColumn("System.Note", "SalesOrderID");
            DropColumn("System.Note", "PurchaseOrderID");
            DropColumn("System.Note", "NoteTypeID");
            // Recreates the same single-column indexes that Up dropped, so their derived names
            // match again.
            CreateIndex("System.EntityType", "Name");
            CreateIndex("System.EntityType", "Active");
            CreateIndex("System.EntityType", "UpdatedDate");
            CreateIndex("System.EntityType", "CustomKey");
            CreateIndex("Generics.EntityNote", "NoteTypeID");
            CreateIndex("Generics.EntityNote", "NoteID");
            CreateIndex("Generics.EntityNote", "EntityTypeID");
            CreateIndex("Generics.EntityNote", "UpdatedByUserID");
            CreateIndex("Generics.EntityNote", "CreatedByUserID");
            CreateIndex("Generics.EntityNote", "Active");
            CreateIndex("Generics.EntityNote", "UpdatedDate");
            CreateIndex("Generics.EntityNote", "CustomKey");

            // Deleting a note type, note or entity type cascades to the link rows that refer to
            // it. The two user keys do not cascade, so a user who still appears on link rows
            // cannot be deleted. The note table is still System.Note at this point; the NoteID key
            // keeps its Generics name, which Up drops it by.
            AddForeignKey("Generics.EntityNote", "UpdatedByUserID", "Contacts.User", "ID");
            AddForeignKey("Generics.EntityNote", "NoteTypeID", "System.NoteType", "ID", cascadeDelete: true);
            AddForeignKey("Generics.EntityNote", "NoteID", "System.Note", "ID", cascadeDelete: true, name: "FK_Generics.EntityNote_Generics.Note_NoteID");
            AddForeignKey("Generics.EntityNote", "EntityTypeID", "System.EntityType", "ID", cascadeDelete: true);
            AddForeignKey("Generics.EntityNote", "CreatedByUserID", "Contacts.User", "ID");

            // Mirrors the start of Up. The keys are dropped and then added again after the move
            // back, so that their names are rebuilt from the Generics table names, which are the
            // names Up drops them by.
            DropForeignKey("System.TemplateData", "TemplatePropertyID", "System.TemplateProperty");
            DropForeignKey("System.TemplateProperty", "TemplateID", "System.Template");
            DropForeignKey("System.Note", "CreatedByUserID", "Contacts.User");
            DropForeignKey("System.Note", "UpdatedByUserID", "Contacts.User");
            MoveTable(name: "System.Template", newSchema: "Generics");
            MoveTable(name: "System.TemplateProperty", newSchema: "Generics");
            MoveTable(name: "System.TemplateData", newSchema: "Generics");
            MoveTable(name: "System.Note", newSchema: "Generics");
            AddForeignKey("Generics.Note", "CreatedByUserID", "Contacts.User");
            AddForeignKey("Generics.Note", "UpdatedByUserID", "Contacts.User");
            AddForeignKey("Generics.TemplateData", "TemplatePropertyID", "Generics.TemplateProperty");
            AddForeignKey("Generics.TemplateProperty", "TemplateID", "Generics.Template");
        }
    }
}
