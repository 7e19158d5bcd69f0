/*
 * Reverts a schema migration by issuing Entity Framework 6 migration operations against the
 * database. It recreates the product variant tables. It renames tables, columns and indexes back
 * to their earlier names, and drops the status, type, attribute and variation tables along with
 * the columns, indexes and foreign keys that point at them. It then restores the status and type
 * links under the restored column names and moves several tables between schemas. The operations
 * run strictly in the order written, so each call must name a table, column or index as it is
 * called at that moment, after every rename and move above it.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class SalesOverhaulPt1 : DbMigration
    {
        /// <summary>
        /// Runs when this migration is rolled back. Each call records one operation, and the
        /// migrator turns them into SQL in this same order. Moving a rename below a step that uses
        /// the new name, or above a step that uses the old one, makes that step refer to an object
        /// that does not exist yet or no longer exists.
        /// </summary>
        public override void Down()
        {
            // Recreates the variant table with an identity key. Columns with unicode: false become
            // varchar, and strings with no maxLength become max-length columns. smalldatetime
            // keeps only minutes and covers 1900-01-01 through 2079-06-06. decimal(18,4) holds at
            // most 14 integer digits, so 12345678901234.5678 fits and 123456789012345 does not.
            // The new table starts empty, so any variant data that existed before the upgrade is
            // not brought back here.
            CreateTable(
                "Products.ProductVariant",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        CustomKey = c.String(maxLength: 256, unicode: false),
                        CustomReference = c.String(unicode: false),
                        Description = c.String(nullable: false, maxLength: 1000),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 4),
                        TaxCost = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Sku = c.String(nullable: false),
                        VisibleIndividually = c.Boolean(nullable: false),
                        Weight = c.Int(),
                        WeightIncrement = c.Boolean(),
                        Backorderable = c.Boolean(),
                        Sku2 = c.String(),
                        QuantityOnHand = c.Int(),
                        MinimumPurchases = c.Int(),
                        MaximumPurchases = c.Int(),
                        PurchaseIncrement = c.Int(),
                        ProductID = c.Int(nullable: false),
                        ProductImageID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // A one-column CreateIndex gets the default name IX_<column>, for example IX_Name.
            // That is the same name a later DropIndex given only the column list will look for.
            CreateIndex("Products.ProductVariant", "Name");
            CreateIndex("Products.ProductVariant", "Active");
            CreateIndex("Products.ProductVariant", "UpdatedDate");
            CreateIndex("Products.ProductVariant", "CustomKey");
            // With no principal column given, the constraint targets the principal table's primary
            // key. EF builds its default name from the two schema-qualified table names and the
            // column.
            AddForeignKey("Products.ProductVariant", "ProductID", "Products.Product");
            AddForeignKey("Products.ProductVariant", "ProductImageID", "Products.ProductImage");
            // ProductImageID ends up under two constraints, one to Products.ProductImage and one
            // to Media.File, so any non-null value must exist as a key in both tables.
            AddForeignKey("Products.ProductVariant", "ProductImageID", "Media.File");
            // The variant table was created empty just above, so this constraint can only be added
            // while no row in PurchaseOrderItem holds a non-null ProductVariantID. The matching
            // index is created further down.
            AddForeignKey("Purchasing.PurchaseOrderItem", "ProductVariantID", "Products.ProductVariant");
            // Recreates the variant attribute table, which holds a Value of up to 2500 nvarchar
            // characters per attribute of a variant. Its ProductVariantID and AttributeID get
            // their indexes and cascading foreign keys near the end of the method.
            CreateTable(
                "Products.ProductVariantAttribute",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        CustomKey = c.String(maxLength: 256, unicode: false),
                        Value = c.String(maxLength: 2500),
                        ProductVariantID = c.Int(nullable: false),
                        AttributeID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // Unlike the variant table, this table gets no index on Name.
            CreateIndex("Products.ProductVariantAttribute", "Active");
            CreateIndex("Products.ProductVariantAttribute", "UpdatedDate");
            CreateIndex("Products.ProductVariantAttribute", "CustomKey");
            // String() with no length makes Value a max-length nvarchar, so widening it cannot
            // fail on existing data.
            AlterColumn("Ordering.SalesOrderAttribute", "Value", c => c.String());
            // RenameTable's newName carries no schema, so the table stays in its schema and
            // becomes Invoicing.Invoice. Later steps refer to it by that name.
            RenameTable(name: "Invoicing.SalesInvoice", newName: "Invoice");
            RenameTable(name: "Quoting.SalesQuoteStatus", newName: "QuoteStatus");
            RenameTable(name: "Quoting.SalesQuoteItemStatus", newName: "QuoteItemStatus");
            // Renaming a column does not rename its index. The index names are therefore set
            // explicitly so that a later DropIndex or CreateIndex, which derives IX_<column>,
            // finds them. Here IX_SalesQuoteItemID becomes IX_QuoteItemID, to match the column
            // renamed below.
            RenameIndex(table: "Discounts.QuoteItemDiscounts", name: "IX_SalesQuoteItemID", newName: "IX_QuoteItemID");
            RenameIndex(table: "Quoting.Quote", name: "IX_StatusID", newName: "IX_QuoteStatusID");
            RenameIndex(table: "Media.Library", name: "IX_TypeID", newName: "IX_MediaTypeID");
            RenameIndex(table: "Invoicing.Invoice", name: "IX_StatusID", newName: "IX_InvoiceStatusID");
            RenameIndex(table: "Shopping.Cart", name: "IX_StatusID", newName: "IX_CartStatusID");
            RenameColumn(table: "Discounts.QuoteItemDiscounts", name: "SalesQuoteItemID", newName: "QuoteItemID");
            RenameColumn(table: "Quoting.QuoteItem", name: "UnitSoldPrice", newName: "SalePrice");
            RenameColumn(table: "Quoting.QuoteItem", name: "UnitCorePrice", newName: "UnitPrice");
            // Renames StatusID to QuoteStatusID, matching the index renamed to IX_QuoteStatusID
            // above.
            RenameColumn(table: "Quoting.Quote", name: "StatusID", newName: "QuoteStatusID");
            RenameColumn(table: "Ordering.SalesOrderItem", name: "UnitSoldPrice", newName: "SalePrice");
            RenameColumn(table: "Ordering.SalesOrderItem", name: "UnitCorePrice", newName: "UnitPrice");
            RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "EstimatedArrival", newName: "EstimatedArival");
            RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "UnitSoldPrice", newName: "Price");
            // Media.Library.TypeID becomes MediaTypeID here. Further down, its index is dropped,
            // the column is made non-null and renamed again to LibraryTypeID, and then a new
            // MediaTypeID column is added.
            RenameColumn(table: "Media.Library", name: "TypeID", newName: "MediaTypeID");
            // Still uses the name SalesInvoiceItem, because that table is renamed to InvoiceItem
            // only a few steps further down.
            RenameColumn(table: "Invoicing.SalesInvoiceItem", name: "UnitSoldPrice", newName: "SalePrice");
            RenameColumn(table: "Invoicing.SalesInvoiceItem", name: "UnitCorePrice", newName: "UnitPrice");
            RenameColumn(table: "Invoicing.Invoice", name: "StatusID", newName: "InvoiceStatusID");
            // The Cart status column becomes CartStatusID here. The foreign key and index dropped
            // below, and the non-null alteration, all use this new name.
            RenameColumn(table: "Shopping.Cart", name: "StatusID", newName: "CartStatusID");
            RenameColumn(table: "Ordering.SalesOrder", name: "StatusKey", newName: "OrderStatusKey");
            RenameColumn(table: "Geography.RegionAttribute", name: "SortOrder", newName: "Order");
            // DropIndex with a column array resolves the index name as IX_Name on
            // Accounts.AccountTerm.
            DropIndex("Accounts.AccountTerm", new[] { "Name" });
            AlterColumn("Quoting.SalesQuoteItemAttribute", "Value", c => c.String());
            AlterColumn("Quoting.SalesQuoteAttribute", "Value", c => c.String());
            // Existing captions must all be non-null and at most 1000 characters. Otherwise SQL
            // Server rejects the ALTER instead of truncating the text.
            AlterColumn("Categories.CategoryFile", "Caption", c => c.String(nullable: false, maxLength: 1000));
            // These index and column renames address the join table under its Invoicing schema.
            // They must come before the MoveTable below.
            RenameIndex(table: "Quoting.SalesQuoteSalesOrder", name: "IX_SalesQuoteID", newName: "IX_QuoteID");
            RenameIndex(table: "Invoicing.SalesOrderSalesInvoice", name: "IX_SalesInvoiceID", newName: "IX_InvoiceID");
            RenameColumn(table: "Quoting.SalesQuoteSalesOrder", name: "SalesQuoteID", newName: "QuoteID");
            RenameColumn(table: "Invoicing.SalesOrderSalesInvoice", name: "SalesInvoiceID", newName: "InvoiceID");
            // After this move the table is Ordering.SalesOrderSalesInvoice, which is the name the
            // rename to SalesOrderInvoice expects a few lines later.
            MoveTable(name: "Invoicing.SalesOrderSalesInvoice", newSchema: "Ordering");
            RenameTable(name: "Quoting.SalesQuoteSalesOrder", newName: "QuoteSalesOrder");
            RenameTable(name: "Invoicing.SalesInvoiceStatus", newName: "InvoiceStatus");
            RenameTable(name: "Invoicing.SalesInvoiceItem", newName: "InvoiceItem");
            RenameTable(name: "Ordering.SalesOrderSalesInvoice", newName: "SalesOrderInvoice");
            // EnumId is a nullable int, so existing status rows simply receive null and the column
            // can be added without a default.
            AddColumn("Ordering.SalesOrderItemStatus", "EnumId", c => c.Int());
            AddColumn("Ordering.SalesOrderStatus", "EnumId", c => c.Int());
            // The foreign keys come off before any index, column alteration, column drop or table
            // drop below. SQL Server will not drop or alter a column that a constraint uses, and
            // will not drop a table that is still referenced. Worked trace for Cart.TypeID: its
            // key is dropped here, its index is dropped, it is altered to non-null, renamed to
            // CartTypeID, re-indexed, and finally linked again with cascade delete.
            DropForeignKey("Shopping.Cart", "TypeID", "Shopping.CartType");
            // The same drop, alter, rename, re-index and re-link sequence then applies to
            // PurchaseOrder.StatusID, which ends as PurchaseOrderStatusID.
            DropForeignKey("Purchasing.PurchaseOrder", "StatusID", "Purchasing.PurchaseOrderStatus");
            DropForeignKey("Ordering.SalesOrderItem", "StatusID", "Ordering.SalesOrderItemStatus");
            DropForeignKey("Quoting.QuoteItem", "StatusID", "Quoting.QuoteItemStatus");
            // The product links on PurchaseOrderItem and CartItem are dropped only so that
            // ProductID can be altered to non-null. Both are re-created near the end under the
            // same column name.
            DropForeignKey("Purchasing.PurchaseOrderItem", "ProductID", "Products.Product");
            DropForeignKey("Shopping.CartItem", "ProductID", "Products.Product");
            // Note has two links to Cart, through Cart_ID and through CartID. Both are dropped.
            // Cart_ID is then removed as a column, and only the CartID link is added back further
            // down.
            DropForeignKey("System.Note", "Cart_ID", "Shopping.Cart");
            DropForeignKey("Accounts.Account", "StatusID", "Accounts.AccountStatus");
            DropForeignKey("Purchasing.PurchaseOrder", "TypeID", "Purchasing.PurchaseOrderType");
            DropForeignKey("Purchasing.PurchaseOrder", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("Shopping.CartItem", "StatusID", "Shopping.CartItemStatus");
            // Uses CartStatusID, the name given to this column by the rename earlier in the
            // method.
            DropForeignKey("Shopping.Cart", "CartStatusID", "Shopping.CartStatus");
            DropForeignKey("Shopping.Cart", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("System.Note", "CartID", "Shopping.Cart");
            // This Quote link targets the SalesQuoteType table, which is dropped further down. The
            // constraint has to go first or that DropTable would fail.
            DropForeignKey("Quoting.Quote", "TypeID", "Quoting.SalesQuoteType");
            DropForeignKey("Quoting.SalesQuoteItemVariation", "ProductID", "Products.Product");
            DropForeignKey("Quoting.SalesQuoteItemVariation", "MasterID", "Quoting.QuoteItem");
            DropForeignKey("Quoting.SalesQuoteItemAttribute", "MasterID", "Quoting.QuoteItem");
            DropForeignKey("Quoting.SalesQuoteItemAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Quoting.SalesQuoteAttribute", "MasterID", "Quoting.Quote");
            DropForeignKey("Quoting.SalesQuoteAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Invoicing.Invoice", "TypeID", "Invoicing.SalesInvoiceType");
            DropForeignKey("Invoicing.SalesInvoiceItemVariation", "ProductID", "Products.Product");
            DropForeignKey("Invoicing.SalesInvoiceItemVariation", "MasterID", "Invoicing.InvoiceItem");
            DropForeignKey("Invoicing.InvoiceItem", "StatusID", "Invoicing.SalesInvoiceItemStatus");
            DropForeignKey("Purchasing.PurchaseOrderItemVariation", "ProductID", "Products.Product");
            DropForeignKey("Purchasing.PurchaseOrderItemVariation", "MasterID", "Purchasing.PurchaseOrderItem");
            DropForeignKey("Purchasing.PurchaseOrderItem", "StatusID", "Purchasing.PurchaseOrderItemStatus");
            DropForeignKey("Purchasing.PurchaseOrderItemAttribute", "MasterID", "Purchasing.PurchaseOrderItem");
            DropForeignKey("Purchasing.PurchaseOrderItemAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("System.Note", "VendorID", "Vendors.Vendor");
            DropForeignKey("Invoicing.SalesInvoiceItemAttribute", "MasterID", "Invoicing.InvoiceItem");
            DropForeignKey("Invoicing.SalesInvoiceItemAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Invoicing.SalesInvoiceAttribute", "MasterID", "Invoicing.Invoice");
            DropForeignKey("Invoicing.SalesInvoiceAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Purchasing.PurchaseOrder", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Purchasing.PurchaseOrderAttribute", "MasterID", "Purchasing.PurchaseOrder");
            DropForeignKey("Purchasing.PurchaseOrderAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Geography.RegionAttribute", "MasterID", "Geography.Region");
            DropForeignKey("Geography.RegionAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Contacts.UserAttribute", "MasterID", "Contacts.User");
            DropForeignKey("Contacts.UserAttribute", "AttributeValueID", "Attributes.AttributeValue");
            // The indexes of the tables that are dropped later are removed one by one. After them
            // come the indexes on the columns that are altered or dropped, because SQL Server
            // refuses ALTER COLUMN or DROP COLUMN on a column an index still covers.
            DropIndex("Accounts.AccountStatus", new[] { "Name" });
            DropIndex("Accounts.AccountStatus", new[] { "Active" });
            DropIndex("Accounts.AccountStatus", new[] { "UpdatedDate" });
            DropIndex("Accounts.AccountStatus", new[] { "CustomKey" });
            DropIndex("Purchasing.PurchaseOrderType", new[] { "Name" });
            DropIndex("Purchasing.PurchaseOrderType", new[] { "Active" });
            DropIndex("Purchasing.PurchaseOrderType", new[] { "UpdatedDate" });
            DropIndex("Purchasing.PurchaseOrderType", new[] { "CustomKey" });
            DropIndex("Shopping.CartItemStatus", new[] { "Name" });
            DropIndex("Shopping.CartItemStatus", new[] { "Active" });
            DropIndex("Shopping.CartItemStatus", new[] { "UpdatedDate" });
            DropIndex("Shopping.CartItemStatus", new[] { "CustomKey" });
            DropIndex("Shopping.CartStatus", new[] { "Name" });
            DropIndex("Shopping.CartStatus", new[] { "Active" });
            DropIndex("Shopping.CartStatus", new[] { "UpdatedDate" });
            DropIndex("Shopping.CartStatus", new[] { "CustomKey" });
            DropIndex("Quoting.SalesQuoteType", new[] { "Name" });
            DropIndex("Quoting.SalesQuoteType", new[] { "Active" });
            DropIndex("Quoting.SalesQuoteType", new[] { "UpdatedDate" });
            DropIndex("Quoting.SalesQuoteType", new[] { "CustomKey" });
            DropIndex("Quoting.SalesQuoteItemVariation", new[] { "ProductID" });
            DropIndex("Quoting.SalesQuoteItemVariation", new[] { "MasterID" });
            DropIndex("Quoting.SalesQuoteItemVariation", new[] { "Active" });
            DropIndex("Quoting.SalesQuoteItemVariation", new[] { "UpdatedDate" });
            DropIndex("Quoting.SalesQuoteItemVariation", new[] { "CustomKey" });
            DropIndex("Quoting.SalesQuoteItemAttribute", new[] { "MasterID" });
            DropIndex("Quoting.SalesQuoteItemAttribute", new[] { "AttributeID" });
            DropIndex("Quoting.SalesQuoteItemAttribute", new[] { "Active" });
            DropIndex("Quoting.SalesQuoteItemAttribute", new[] { "UpdatedDate" });
            DropIndex("Quoting.SalesQuoteItemAttribute", new[] { "CustomKey" });
            // Frees QuoteItem.StatusID so it can be altered to non-null and then renamed to
            // QuoteItemStatusID.
            DropIndex("Quoting.QuoteItem", new[] { "StatusID" });
            DropIndex("Quoting.SalesQuoteAttribute", new[] { "MasterID" });
            DropIndex("Quoting.SalesQuoteAttribute", new[] { "AttributeID" });
            DropIndex("Quoting.SalesQuoteAttribute", new[] { "Active" });
            DropIndex("Quoting.SalesQuoteAttribute", new[] { "UpdatedDate" });
            DropIndex("Quoting.SalesQuoteAttribute", new[] { "CustomKey" });
            // Quote.TypeID loses its index here so that the column itself can be dropped further
            // down.
            DropIndex("Quoting.Quote", new[] { "TypeID" });
            DropIndex("Invoicing.SalesInvoiceType", new[] { "Name" });
            DropIndex("Invoicing.SalesInvoiceType", new[] { "Active" });
            DropIndex("Invoicing.SalesInvoiceType", new[] { "UpdatedDate" });
            DropIndex("Invoicing.SalesInvoiceType", new[] { "CustomKey" });
            DropIndex("Invoicing.SalesInvoiceItemVariation", new[] { "ProductID" });
            DropIndex("Invoicing.SalesInvoiceItemVariation", new[] { "MasterID" });
            DropIndex("Invoicing.SalesInvoiceItemVariation", new[] { "Active" });
            DropIndex("Invoicing.SalesInvoiceItemVariation", new[] { "UpdatedDate" });
            DropIndex("Invoicing.SalesInvoiceItemVariation", new[] { "CustomKey" });
            DropIndex("Invoicing.SalesInvoiceItemStatus", new[] { "Name" });
            DropIndex("Invoicing.SalesInvoiceItemStatus", new[] { "Active" });
            DropIndex("Invoicing.SalesInvoiceItemStatus", new[] { "UpdatedDate" });
            DropIndex("Invoicing.SalesInvoiceItemStatus", new[] { "CustomKey" });
            // Frees SalesOrderItem.StatusID for the non-null alteration. After that it is renamed
            // SalesOrderItemStatusID and re-indexed under that name.
            DropIndex("Ordering.SalesOrderItem", new[] { "StatusID" });
            DropIndex("Purchasing.PurchaseOrderItemVariation", new[] { "ProductID" });
            DropIndex("Purchasing.PurchaseOrderItemVariation", new[] { "MasterID" });
            DropIndex("Purchasing.PurchaseOrderItemVariation", new[] { "Active" });
            DropIndex("Purchasing.PurchaseOrderItemVariation", new[] { "UpdatedDate" });
            DropIndex("Purchasing.PurchaseOrderItemVariation", new[] { "CustomKey" });
            DropIndex("Purchasing.PurchaseOrderItemStatus", new[] { "Name" });
            DropIndex("Purchasing.PurchaseOrderItemStatus", new[] { "Active" });
            DropIndex("Purchasing.PurchaseOrderItemStatus", new[] { "UpdatedDate" });
            DropIndex("Purchasing.PurchaseOrderItemStatus", new[] { "CustomKey" });
            DropIndex("Purchasing.PurchaseOrderItemAttribute", new[] { "MasterID" });
            DropIndex("Purchasing.PurchaseOrderItemAttribute", new[] { "AttributeID" });
            DropIndex("Purchasing.PurchaseOrderItemAttribute", new[] { "Active" });
            DropIndex("Purchasing.PurchaseOrderItemAttribute", new[] { "UpdatedDate" });
            DropIndex("Purchasing.PurchaseOrderItemAttribute", new[] { "CustomKey" });
            // All three PurchaseOrderItem indexes go. StatusID and Name are dropped as columns,
            // while ProductID is altered and indexed again.
            DropIndex("Purchasing.PurchaseOrderItem", new[] { "StatusID" });
            DropIndex("Purchasing.PurchaseOrderItem", new[] { "ProductID" });
            DropIndex("Purchasing.PurchaseOrderItem", new[] { "Name" });
            // The two CompanyProduct indexes are re-created further down with the same columns.
            DropIndex("Catalog.CompanyProduct", new[] { "ProductID" });
            DropIndex("Catalog.CompanyProduct", new[] { "CompanyID" });
            // The index is found as IX_MediaTypeID only because IX_TypeID was renamed to that
            // earlier in this method.
            DropIndex("Media.Library", new[] { "MediaTypeID" });
            DropIndex("Invoicing.SalesInvoiceItemAttribute", new[] { "MasterID" });
            DropIndex("Invoicing.SalesInvoiceItemAttribute", new[] { "AttributeID" });
            DropIndex("Invoicing.SalesInvoiceItemAttribute", new[] { "Active" });
            DropIndex("Invoicing.SalesInvoiceItemAttribute", new[] { "UpdatedDate" });
            DropIndex("Invoicing.SalesInvoiceItemAttribute", new[] { "CustomKey" });
            // The invoice item status index must go before its StatusID column is dropped below.
            DropIndex("Invoicing.InvoiceItem", new[] { "StatusID" });
            DropIndex("Invoicing.SalesInvoiceAttribute", new[] { "MasterID" });
            DropIndex("Invoicing.SalesInvoiceAttribute", new[] { "AttributeID" });
            DropIndex("Invoicing.SalesInvoiceAttribute", new[] { "Active" });
            DropIndex("Invoicing.SalesInvoiceAttribute", new[] { "UpdatedDate" });
            DropIndex("Invoicing.SalesInvoiceAttribute", new[] { "CustomKey" });
            DropIndex("Invoicing.Invoice", new[] { "TypeID" });
            // Drops the index on Note.Cart_ID before that column is removed.
            DropIndex("System.Note", new[] { "Cart_ID" });
            DropIndex("System.Note", new[] { "VendorID" });
            DropIndex("Shopping.Cart", new[] { "TypeID" });
            // Drops the index on Cart.CartStatusID so that the column can be altered to non-null
            // below.
            DropIndex("Shopping.Cart", new[] { "CartStatusID" });
            DropIndex("Shopping.Cart", new[] { "ShippingContactID" });
            DropIndex("Shopping.Cart", new[] { "BillingContactID" });
            DropIndex("Shopping.CartItem", new[] { "StatusID" });
            DropIndex("Shopping.CartItem", new[] { "ProductID" });
            DropIndex("Shopping.CartItem", new[] { "Name" });
            DropIndex("Purchasing.PurchaseOrderAttribute", new[] { "MasterID" });
            DropIndex("Purchasing.PurchaseOrderAttribute", new[] { "AttributeID" });
            DropIndex("Purchasing.PurchaseOrderAttribute", new[] { "Active" });
            DropIndex("Purchasing.PurchaseOrderAttribute", new[] { "UpdatedDate" });
            DropIndex("Purchasing.PurchaseOrderAttribute", new[] { "CustomKey" });
            DropIndex("Purchasing.PurchaseOrder", new[] { "TypeID" });
            DropIndex("Purchasing.PurchaseOrder", new[] { "StatusID" });
            DropIndex("Purchasing.PurchaseOrder", new[] { "ShippingContactID" });
            DropIndex("Purchasing.PurchaseOrder", new[] { "BillingContactID" });
            DropIndex("Geography.RegionAttribute", new[] { "MasterID" });
            DropIndex("Geography.RegionAttribute", new[] { "AttributeID" });
            DropIndex("Contacts.UserAttribute", new[] { "MasterID" });
            DropIndex("Contacts.UserAttribute", new[] { "AttributeValueID" });
            DropIndex("Contacts.UserAttribute", new[] { "Active" });
            DropIndex("Contacts.UserAttribute", new[] { "UpdatedDate" });
            DropIndex("Contacts.UserAttribute", new[] { "CustomKey" });
            // Account.StatusID loses its index here and is dropped as a column below, after its
            // foreign key was already removed.
            DropIndex("Accounts.Account", new[] { "StatusID" });
            // Each of these columns becomes NOT NULL. The ALTER fails if any existing row still
            // holds null in it. The indexes and keys on these columns were removed above because
            // they would block the alteration.
            AlterColumn("Quoting.QuoteItem", "StatusID", c => c.Int(nullable: false));
            AlterColumn("Quoting.Quote", "DueDate", c => c.DateTime(nullable: false, storeType: "smalldatetime"));
            AlterColumn("Invoicing.Invoice", "DueDate", c => c.DateTime(nullable: false, storeType: "smalldatetime"));
            AlterColumn("Ordering.SalesOrderItem", "StatusID", c => c.Int(nullable: false));
            AlterColumn("Ordering.SalesOrderItem", "UnitOfMeasure", c => c.String(maxLength: 100, unicode: false));
            AlterColumn("Purchasing.PurchaseOrderItem", "ProductID", c => c.Int(nullable: false));
            // Price here is the former UnitSoldPrice, renamed earlier. decimal(8,2) holds up to
            // 999999.99. 123456.789 is stored as 123456.79, while 1234567.00 makes the ALTER fail
            // with an overflow.
            AlterColumn("Purchasing.PurchaseOrderItem", "Price", c => c.Decimal(precision: 8, scale: 2));
            AlterColumn("Purchasing.PurchaseOrder", "StatusID", c => c.Int(nullable: false));
            // The column is named Order because of the SortOrder rename earlier. Existing rows
            // must not be null.
            AlterColumn("Geography.RegionAttribute", "Order", c => c.Int(nullable: false));
            // MediaTypeID, which was TypeID at the start, must have no null rows before it is
            // renamed LibraryTypeID further down.
            AlterColumn("Media.Library", "MediaTypeID", c => c.Int(nullable: false));
            // Limiting Value to 2500 characters fails if any stored value is longer.
            AlterColumn("Shopping.CartItemAttribute", "Value", c => c.String(maxLength: 2500));
            AlterColumn("Shopping.CartItem", "ProductID", c => c.Int(nullable: false));
            AlterColumn("Shopping.Cart", "TypeID", c => c.Int(nullable: false));
            AlterColumn("Shopping.Cart", "CartStatusID", c => c.Int(nullable: false));
            AlterColumn("Shopping.CartAttribute", "Value", c => c.String(maxLength: 2500));
            // These drops run after every index and key on the columns has been removed. Their
            // stored values are not copied anywhere, so the data in them is lost on rollback.
            DropColumn("Quoting.QuoteItem", "UnitOfMeasure");
            DropColumn("Quoting.QuoteItem", "QuantityBackOrdered");
            DropColumn("Quoting.Quote", "TypeKey");
            DropColumn("Quoting.Quote", "TypeID");
            DropColumn("Quoting.Quote", "StatusKey");
            DropColumn("Quoting.Quote", "ShippingSameAsBilling");
            DropColumn("Quoting.Quote", "AccountKey");
            DropColumn("Invoicing.Invoice", "TypeKey");
            DropColumn("Invoicing.Invoice", "TypeID");
            DropColumn("Invoicing.Invoice", "StatusKey");
            DropColumn("Invoicing.Invoice", "ShippingSameAsBilling");
            DropColumn("Invoicing.Invoice", "AccountKey");
            DropColumn("Products.ProductAttributeFilterValue", "SortOrder");
            DropColumn("Ordering.SalesOrderItemAttribute", "SortOrder");
            DropColumn("Ordering.SalesOrderAttribute", "SortOrder");
            DropColumn("Invoicing.InvoiceItem", "StatusID");
            DropColumn("Invoicing.InvoiceItem", "UnitOfMeasure");
            DropColumn("Invoicing.InvoiceItem", "QuantityBackOrdered");
            // Removes Cart_ID now that both its foreign key and its index are gone. CartID stays
            // in place as the Note's link to Cart.
            DropColumn("System.Note", "Cart_ID");
            DropColumn("System.Note", "VendorID");
            DropColumn("Ordering.SalesOrder", "TypeKey");
            DropColumn("Ordering.SalesOrder", "DueDate");
            DropColumn("Purchasing.PurchaseOrderItem", "StatusID");
            DropColumn("Purchasing.PurchaseOrderItem", "UnitOfMeasure");
            DropColumn("Purchasing.PurchaseOrderItem", "UnitCorePrice");
            DropColumn("Purchasing.PurchaseOrderItem", "Sku");
            DropColumn("Purchasing.PurchaseOrderItem", "QuantityBackOrdered");
            DropColumn("Purchasing.PurchaseOrderItem", "Description");
            DropColumn("Purchasing.PurchaseOrderItem", "Name");
            DropColumn("Purchasing.PurchaseOrder", "TypeKey");
            DropColumn("Purchasing.PurchaseOrder", "TypeID");
            DropColumn("Purchasing.PurchaseOrder", "StatusKey");
            DropColumn("Purchasing.PurchaseOrder", "ShippingContactID");
            DropColumn("Purchasing.PurchaseOrder", "BillingContactID");
            DropColumn("Purchasing.PurchaseOrder", "ShippingSameAsBilling");
            DropColumn("Purchasing.PurchaseOrder", "AccountKey");
            // MasterID and AttributeID can be dropped here because their foreign keys and indexes
            // were removed earlier in the method.
            DropColumn("Geography.RegionAttribute", "MasterID");
            DropColumn("Geography.RegionAttribute", "AttributeID");
            DropColumn("Geography.RegionAttribute", "Value");
            DropColumn("Shopping.CartItemAttribute", "SortOrder");
            DropColumn("Shopping.CartItem", "StatusID");
            DropColumn("Shopping.CartItem", "UnitOfMeasure");
            DropColumn("Shopping.CartItem", "UnitSoldPrice");
            DropColumn("Shopping.CartItem", "UnitCorePrice");
            DropColumn("Shopping.CartItem", "Sku");
            DropColumn("Shopping.CartItem", "QuantityBackOrdered");
            DropColumn("Shopping.CartItem", "Description");
            DropColumn("Shopping.CartItem", "Name");
            // Drops the stored discount totals on cart items and carts. Nothing in this method
            // recomputes or moves those values.
            DropColumn("Discounts.CartItemDiscounts", "DiscountTotal");
            DropColumn("Discounts.CartDiscounts", "DiscountTotal");
            DropColumn("Shopping.Cart", "TypeKey");
            DropColumn("Shopping.Cart", "StatusKey");
            DropColumn("Shopping.Cart", "ShippingContactID");
            DropColumn("Shopping.Cart", "BillingContactID");
            DropColumn("Shopping.Cart", "ShippingSameAsBilling");
            DropColumn("Shopping.Cart", "AccountKey");
            // The stored cart total and subtotals are dropped without being kept anywhere else.
            DropColumn("Shopping.Cart", "Total");
            DropColumn("Shopping.Cart", "SubtotalDiscounts");
            DropColumn("Shopping.Cart", "SubtotalHandling");
            DropColumn("Shopping.Cart", "SubtotalTaxes");
            DropColumn("Shopping.Cart", "SubtotalShipping");
            DropColumn("Shopping.Cart", "SubtotalItems");
            DropColumn("Shopping.Cart", "DueDate");
            DropColumn("Shopping.CartAttribute", "SortOrder");
            DropColumn("Accounts.Account", "StatusID");
            // Each table is dropped only after every foreign key into it and out of it was removed
            // above. Until then SQL Server would refuse the drop because of the references.
            DropTable("Accounts.AccountStatus");
            DropTable("Purchasing.PurchaseOrderType");
            DropTable("Shopping.CartItemStatus");
            DropTable("Shopping.CartStatus");
            DropTable("Quoting.SalesQuoteType");
            DropTable("Quoting.SalesQuoteItemVariation");
            DropTable("Quoting.SalesQuoteItemAttribute");
            DropTable("Quoting.SalesQuoteAttribute");
            DropTable("Invoicing.SalesInvoiceType");
            DropTable("Invoicing.SalesInvoiceItemVariation");
            DropTable("Invoicing.SalesInvoiceItemStatus");
            DropTable("Purchasing.PurchaseOrderItemVariation");
            DropTable("Purchasing.PurchaseOrderItemStatus");
            DropTable("Purchasing.PurchaseOrderItemAttribute");
            DropTable("Invoicing.SalesInvoiceItemAttribute");
            DropTable("Invoicing.SalesInvoiceAttribute");
            DropTable("Purchasing.PurchaseOrderAttribute");
            DropTable("Contacts.UserAttribute");
            // Renames these indexes back to their column-specific names. Each is paired with a
            // column rename in the block below, so that the index name keeps matching IX_<column>.
            RenameIndex(table: "System.Setting", name: "IX_TypeID", newName: "IX_SettingTypeID");
            RenameIndex(table: "Reporting.Reports", name: "IX_TypeID", newName: "IX_ReportTypeID");
            // Index and column are renamed as a pair: IX_MasterID becomes IX_AccountID, and
            // further down MasterID becomes AccountID.
            RenameIndex(table: "Accounts.AccountAttribute", name: "IX_MasterID", newName: "IX_AccountID");
            RenameIndex(table: "Ordering.SalesOrderAttribute", name: "IX_MasterID", newName: "IX_SalesOrderID");
            RenameIndex(table: "Quoting.QuoteItem", name: "IX_MasterID", newName: "IX_QuoteID");
            RenameIndex(table: "Discounts.SalesQuoteDiscounts", name: "IX_SalesQuoteID", newName: "IX_QuoteID");
            RenameIndex(table: "Quoting.Quote", name: "IX_ShipOptionID", newName: "IX_ShippingShipOptionID");
            RenameIndex(table: "Quoting.Quote", name: "IX_ShippingContactID", newName: "IX_ForContactID");
            RenameIndex(table: "Quoting.Quote", name: "IX_BillingContactID", newName: "IX_FromContactID");
            RenameIndex(table: "Products.ProductAttributeFilterValue", name: "IX_MasterID", newName: "IX_ProductID");
            RenameIndex(table: "Products.ProductAssociationAttribute", name: "IX_MasterID", newName: "IX_ProductAssociationID");
            RenameIndex(table: "Ordering.SalesOrderItemVariation", name: "IX_MasterID", newName: "IX_SalesOrderItemID");
            RenameIndex(table: "Ordering.SalesOrderItemAttribute", name: "IX_MasterID", newName: "IX_SalesOrderItemID");
            RenameIndex(table: "Ordering.SalesOrderItem", name: "IX_MasterID", newName: "IX_SalesOrderID");
            RenameIndex(table: "Purchasing.PurchaseOrderItem", name: "IX_MasterID", newName: "IX_PurchaseOrderID");
            RenameIndex(table: "Catalog.CompanyProductAttribute", name: "IX_MasterID", newName: "IX_CompanyProductID");
            RenameIndex(table: "Companies.CompanyCategoryAttribute", name: "IX_MasterID", newName: "IX_CompanyCategoryID");
            RenameIndex(table: "Products.ProductCategory", name: "IX_CategoryID", newName: "IX_ProductCategoryID");
            RenameIndex(table: "Products.ProductImage", name: "IX_LibraryID", newName: "IX_MediaLibraryID");
            RenameIndex(table: "Contacts.Employee", name: "IX_LibraryID", newName: "IX_MediaLibraryID");
            RenameIndex(table: "Categories.CategoryAttribute", name: "IX_MasterID", newName: "IX_CategoryID");
            RenameIndex(table: "Categories.Category", name: "IX_TypeID", newName: "IX_CategoryTypeID");
            RenameIndex(table: "Shopping.CartItemVariation", name: "IX_MasterID", newName: "IX_CartItemID");
            RenameIndex(table: "Products.ProductAttribute", name: "IX_MasterID", newName: "IX_ProductID");
            RenameIndex(table: "Products.Product", name: "IX_TypeID", newName: "IX_ProductTypeID");
            RenameIndex(table: "Invoicing.InvoiceItem", name: "IX_MasterID", newName: "IX_InvoiceID");
            RenameIndex(table: "Invoicing.Invoice", name: "IX_ShipOptionID", newName: "IX_ShippingShipOptionID");
            RenameIndex(table: "Invoicing.Invoice", name: "IX_ShippingContactID", newName: "IX_ForContactID");
            RenameIndex(table: "Invoicing.Invoice", name: "IX_BillingContactID", newName: "IX_FromContactID");
            RenameIndex(table: "System.Note", name: "IX_TypeID", newName: "IX_NoteTypeID");
            RenameIndex(table: "Discounts.CartDiscounts", name: "IX_MasterID", newName: "IX_CartID");
            RenameIndex(table: "Shopping.CartAttribute", name: "IX_MasterID", newName: "IX_CartID");
            RenameIndex(table: "Shopping.CartItemAttribute", name: "IX_MasterID", newName: "IX_CartItemID");
            RenameIndex(table: "Shopping.CartItemAttribute", name: "IX_AttributeID", newName: "IX_GeneralAttributeID");
            RenameIndex(table: "Shopping.CartItem", name: "IX_MasterID", newName: "IX_CartID");
            RenameIndex(table: "Discounts.CartItemDiscounts", name: "IX_MasterID", newName: "IX_CartItemID");
            RenameIndex(table: "Ordering.SalesOrder", name: "IX_TypeID", newName: "IX_SalesOrderTypeID");
            RenameIndex(table: "Ordering.SalesOrder", name: "IX_StatusID", newName: "IX_SalesOrderStatusID");
            // IX_ParentID becomes IX_ParentAttribute, matching the column rename from ParentID to
            // ParentAttribute below.
            RenameIndex(table: "Attributes.AttributeValue", name: "IX_ParentID", newName: "IX_ParentAttribute");
            RenameIndex(table: "Contacts.User", name: "IX_TypeID", newName: "IX_UserTypeID");
            RenameIndex(table: "Contacts.User", name: "IX_StatusID", newName: "IX_UserStatusID");
            RenameIndex(table: "Accounts.Account", name: "IX_TypeID", newName: "IX_AccountTypeID");
            // These column renames restore the names that the re-created indexes and foreign keys
            // further down refer to, such as CartTypeID and PurchaseOrderStatusID.
            RenameColumn(table: "System.Setting", name: "TypeID", newName: "SettingTypeID");
            RenameColumn(table: "Reporting.Reports", name: "TypeID", newName: "ReportTypeID");
            RenameColumn(table: "Accounts.Account", name: "TypeID", newName: "AccountTypeID");
            // After this rename the self-referencing link on AttributeValue is addressed through
            // ParentAttribute, which is the column the DropForeignKey further down names.
            RenameColumn(table: "Attributes.AttributeValue", name: "ParentID", newName: "ParentAttribute");
            RenameColumn(table: "Categories.CategoryAttribute", name: "MasterID", newName: "CategoryID");
            RenameColumn(table: "Categories.Category", name: "TypeID", newName: "CategoryTypeID");
            RenameColumn(table: "Shopping.CartAttribute", name: "MasterID", newName: "CartID");
            // TypeID becomes CartTypeID, which is the column that receives the new index and the
            // cascading key at the end.
            RenameColumn(table: "Shopping.Cart", name: "TypeID", newName: "CartTypeID");
            RenameColumn(table: "Discounts.CartItemDiscounts", name: "MasterID", newName: "CartItemID");
            RenameColumn(table: "Products.Product", name: "TypeID", newName: "ProductTypeID");
            RenameColumn(table: "Products.ProductAttribute", name: "MasterID", newName: "ProductID");
            // Moves the existing values to LibraryTypeID. That frees the name MediaTypeID for the
            // fresh column added further down.
            RenameColumn(table: "Media.Library", name: "MediaTypeID", newName: "LibraryTypeID");
            // Besides the rename, this column gets the index IX_PurchaseOrderStatusID and a link
            // to PurchaseOrderStatus further down.
            RenameColumn(table: "Purchasing.PurchaseOrder", name: "StatusID", newName: "PurchaseOrderStatusID");
            RenameColumn(table: "Ordering.SalesOrderItemVariation", name: "MasterID", newName: "SalesOrderItemID");
            // SalesOrderItem.StatusID becomes SalesOrderItemStatusID, which is the name used for
            // its new index and foreign key.
            RenameColumn(table: "Ordering.SalesOrderItem", name: "StatusID", newName: "SalesOrderItemStatusID");
            RenameColumn(table: "Ordering.SalesOrderItemAttribute", name: "MasterID", newName: "SalesOrderItemID");
            // This second rename on SalesOrderItem targets MasterID, a different column from
            // StatusID, so the order of the two renames does not matter.
            RenameColumn(table: "Ordering.SalesOrderItem", name: "MasterID", newName: "SalesOrderID");
            RenameColumn(table: "Ordering.SalesOrder", name: "TypeID", newName: "SalesOrderTypeID");
            RenameColumn(table: "Ordering.SalesOrder", name: "StatusID", newName: "SalesOrderStatusID");
            RenameColumn(table: "Ordering.SalesOrderAttribute", name: "MasterID", newName: "SalesOrderID");
            RenameColumn(table: "System.Note", name: "TypeID", newName: "NoteTypeID");
            RenameColumn(table: "Contacts.User", name: "TypeID", newName: "UserTypeID");
            RenameColumn(table: "Contacts.User", name: "StatusID", newName: "UserStatusID");
            RenameColumn(table: "Quoting.Quote", name: "ShipOptionID", newName: "ShippingShipOptionID");
            RenameColumn(table: "Quoting.QuoteItem", name: "MasterID", newName: "QuoteID");
            // This still uses the name SalesQuoteDiscounts, because that table is renamed to
            // QuoteDiscounts only in the last steps.
            RenameColumn(table: "Discounts.SalesQuoteDiscounts", name: "SalesQuoteID", newName: "QuoteID");
            RenameColumn(table: "Invoicing.Invoice", name: "ShipOptionID", newName: "ShippingShipOptionID");
            RenameColumn(table: "Invoicing.InvoiceItem", name: "MasterID", newName: "InvoiceID");
            RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "MasterID", newName: "PurchaseOrderID");
            RenameColumn(table: "Shopping.CartItemVariation", name: "MasterID", newName: "CartItemID");
            RenameColumn(table: "Shopping.CartItemAttribute", name: "AttributeID", newName: "GeneralAttributeID");
            RenameColumn(table: "Shopping.CartItemAttribute", name: "MasterID", newName: "CartItemID");
            RenameColumn(table: "Shopping.CartItem", name: "MasterID", newName: "CartID");
            RenameColumn(table: "Discounts.CartDiscounts", name: "MasterID", newName: "CartID");
            RenameColumn(table: "Accounts.AccountAttribute", name: "MasterID", newName: "AccountID");
            RenameColumn(table: "Products.ProductAssociationAttribute", name: "MasterID", newName: "ProductAssociationID");
            RenameColumn(table: "Catalog.CompanyProductAttribute", name: "MasterID", newName: "CompanyProductID");
            RenameColumn(table: "Quoting.QuoteItem", name: "StatusID", newName: "QuoteItemStatusID");
            // Billing and shipping contact columns on Quote and Invoice become FromContactID and
            // ForContactID. This matches the IX_FromContactID and IX_ForContactID index renames
            // above.
            RenameColumn(table: "Quoting.Quote", name: "BillingContactID", newName: "FromContactID");
            RenameColumn(table: "Invoicing.Invoice", name: "BillingContactID", newName: "FromContactID");
            RenameColumn(table: "Quoting.Quote", name: "ShippingContactID", newName: "ForContactID");
            RenameColumn(table: "Invoicing.Invoice", name: "ShippingContactID", newName: "ForContactID");
            RenameColumn(table: "Products.ProductImage", name: "LibraryID", newName: "MediaLibraryID");
            RenameColumn(table: "Contacts.Employee", name: "LibraryID", newName: "MediaLibraryID");
            RenameColumn(table: "Companies.CompanyCategoryAttribute", name: "MasterID", newName: "CompanyCategoryID");
            RenameColumn(table: "Products.ProductAttributeFilterValue", name: "MasterID", newName: "ProductID");
            RenameColumn(table: "Products.ProductCategory", name: "CategoryID", newName: "ProductCategoryID");
            // Only the column names change here. The values in Total, SubtotalShipping and
            // SubtotalItems carry over to TotalAmount, ShippingCost and SubTotal.
            RenameColumn(table: "Purchasing.PurchaseOrder", name: "Total", newName: "TotalAmount");
            RenameColumn(table: "Purchasing.PurchaseOrder", name: "SubtotalShipping", newName: "ShippingCost");
            RenameColumn(table: "Purchasing.PurchaseOrder", name: "SubtotalItems", newName: "SubTotal");
            // Adds a new non-null int MediaTypeID next to LibraryTypeID, which now holds the old
            // type values. No default value is given for existing rows.
            AddColumn("Media.Library", "MediaTypeID", c => c.Int(nullable: false));
            // Re-creates the two CompanyProduct indexes that were dropped earlier, on the same
            // columns.
            CreateIndex("Catalog.CompanyProduct", "ProductId");
            CreateIndex("Catalog.CompanyProduct", "CompanyId");
            CreateIndex("Quoting.QuoteItem", "QuoteItemStatusID");
            CreateIndex("Ordering.SalesOrderItem", "SalesOrderItemStatusID");
            // Indexes the ProductVariantID column that the variant foreign key near the top of the
            // method refers to.
            CreateIndex("Purchasing.PurchaseOrderItem", "ProductVariantID");
            CreateIndex("Purchasing.PurchaseOrderItem", "ProductID");
            CreateIndex("Purchasing.PurchaseOrder", "PurchaseOrderStatusID");
            // Indexes the two link columns of the variant attribute table before their cascading
            // foreign keys are added.
            CreateIndex("Products.ProductVariantAttribute", "ProductVariantID");
            CreateIndex("Products.ProductVariantAttribute", "AttributeID");
            CreateIndex("Products.ProductVariant", "ProductImageID");
            CreateIndex("Products.ProductVariant", "ProductID");
            // Indexes LibraryTypeID, the column that took over the values of MediaTypeID.
            CreateIndex("Media.Library", "LibraryTypeID");
            CreateIndex("Shopping.CartItem", "ProductID");
            CreateIndex("Shopping.Cart", "CartTypeID");
            // cascadeDelete means that deleting a CartType row also deletes every Cart whose
            // CartTypeID points at it. The other keys in this group leave such deletes blocked
            // instead.
            AddForeignKey("Shopping.Cart", "CartTypeID", "Shopping.CartType", "ID", cascadeDelete: true);
            AddForeignKey("Purchasing.PurchaseOrder", "PurchaseOrderStatusID", "Purchasing.PurchaseOrderStatus", "ID");
            AddForeignKey("Ordering.SalesOrderItem", "SalesOrderItemStatusID", "Ordering.SalesOrderItemStatus", "ID");
            AddForeignKey("Quoting.QuoteItem", "QuoteItemStatusID", "Quoting.QuoteItemStatus", "ID");
            AddForeignKey("Purchasing.PurchaseOrderItem", "ProductID", "Products.Product", "ID");
            AddForeignKey("Shopping.CartItem", "ProductID", "Products.Product", "ID");
            // Restores the Note's link to Cart through CartID, the only Cart column that remains
            // after Cart_ID was dropped.
            AddForeignKey("System.Note", "CartID", "Shopping.Cart", "ID");
            // With cascade delete, removing a variant removes its attribute rows, and removing a
            // GeneralAttribute removes the variant attribute rows that point at it.
            AddForeignKey("Products.ProductVariantAttribute", "ProductVariantID", "Products.ProductVariant", "ID", cascadeDelete: true);
            AddForeignKey("Products.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute", "ID", cascadeDelete: true);
            // These keys are dropped before the MoveTable calls below. EF's default constraint
            // names embed the schema-qualified table names, so dropping and re-adding them around
            // the moves gives names that match the tables' new schemas.
            DropForeignKey("Purchasing.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            DropForeignKey("Purchasing.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Inventory.InventoryLocationSection", "InventoryLocationID", "Inventory.InventoryLocation");
            DropForeignKey("Inventory.InventoryLocation", "AddressID", "Geography.Address");
            DropForeignKey("Inventory.Inventory", "PurchaseOrderItemID", "Purchasing.PurchaseOrderItem");
            DropForeignKey("Inventory.Inventory", "InventoryLocationSectionID", "Inventory.InventoryLocationSection");
            DropForeignKey("Inventory.Inventory", "SalesOrderItemID", "Ordering.SalesOrderItem");
            DropForeignKey("Inventory.Inventory", "ProductID", "Products.Product");
            DropForeignKey("Attributes.AttributeType", "ProductTypeID", "Products.ProductType");
            DropForeignKey("Attributes.AttributeType", "CategoryTypeID", "Categories.CategoryType");
            DropForeignKey("Attributes.GeneralAttribute", "AttributeTypeID", "Attributes.AttributeType");
            // Drops the self-referencing link on AttributeValue through ParentAttribute, the
            // column name set by the rename earlier.
            DropForeignKey("Attributes.AttributeValue", "ParentAttribute", "Attributes.AttributeValue");
            DropForeignKey("Attributes.AttributeValue", "AttributeID", "Attributes.GeneralAttribute");
            // MoveTable keeps each table's name and its rows and only changes the schema. For
            // example, Inventory.Inventory becomes Catalog.Inventory.
            MoveTable(name: "Pricing.PriceRounding", newSchema: "Catalog");
            MoveTable(name: "Pricing.PricePoint", newSchema: "Catalog");
            MoveTable(name: "Contacts.Individual", newSchema: "Individuals");
            MoveTable(name: "Contacts.ContactMethod", newSchema: "System");
            MoveTable(name: "Purchasing.SalesOrderPurchaseOrder", newSchema: "Ordering");
            MoveTable(name: "Inventory.Inventory", newSchema: "Catalog");
            MoveTable(name: "Inventory.InventoryLocationSection", newSchema: "Catalog");
            MoveTable(name: "Inventory.InventoryLocation", newSchema: "Catalog");
            MoveTable(name: "Contacts.Employee", newSchema: "Employees");
            MoveTable(name: "Attributes.AttributeType", newSchema: "Catalog");
            MoveTable(name: "Attributes.GeneralAttribute", newSchema: "Catalog");
            MoveTable(name: "Attributes.AttributeValue", newSchema: "Catalog");
            // Re-adds the dropped links, now addressing the moved tables by their new schemas.
            // Each still targets the principal's primary key.
            AddForeignKey("Catalog.AttributeType", "CategoryTypeID", "Categories.CategoryType");
            AddForeignKey("Catalog.AttributeType", "ProductTypeID", "Products.ProductType");
            AddForeignKey("Catalog.AttributeValue", "AttributeID", "Catalog.GeneralAttribute");
            AddForeignKey("Catalog.AttributeValue", "ParentAttribute", "Catalog.AttributeValue");
            AddForeignKey("Catalog.GeneralAttribute", "AttributeTypeID", "Catalog.AttributeType");
            AddForeignKey("Catalog.Inventory", "ProductID", "Products.Product");
            AddForeignKey("Catalog.Inventory", "SalesOrderItemID", "Ordering.SalesOrderItem");
            AddForeignKey("Catalog.Inventory", "InventoryLocationSectionID", "Catalog.InventoryLocationSection");
            AddForeignKey("Catalog.Inventory", "PurchaseOrderItemID", "Purchasing.PurchaseOrderItem");
            AddForeignKey("Catalog.InventoryLocation", "AddressID", "Geography.Address");
            AddForeignKey("Catalog.InventoryLocationSection", "InventoryLocationID", "Catalog.InventoryLocation");
            // The SalesOrder and PurchaseOrder links are restored on the join table under its new
            // name, Ordering.SalesOrderPurchaseOrder.
            AddForeignKey("Ordering.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder");
            AddForeignKey("Ordering.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            // The discount tables keep the Discounts schema and only lose the Sales prefix. This
            // comes after the column and index renames that still used the older names.
            RenameTable(name: "Discounts.SalesQuoteDiscounts", newName: "QuoteDiscounts");
            RenameTable(name: "Discounts.SalesInvoiceItemDiscounts", newName: "InvoiceItemDiscounts");
            RenameTable(name: "Discounts.SalesInvoiceDiscounts", newName: "InvoiceDiscounts");
        }
    }
}
