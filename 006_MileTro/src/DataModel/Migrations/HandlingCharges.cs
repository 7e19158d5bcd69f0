/*
 * Moves the sales-related tables out of the Sales schema into Shipping, Invoicing, Quoting and
 * Ordering, and adds decimal charge and subtotal columns. Up runs in three stages: it drops every
 * foreign key that touches a moved table, moves the tables, then recreates those keys under the
 * new schema-qualified names. Only after the moves does it add and widen columns, so every column
 * step uses the tables' new names. Down first removes the added columns and narrows the widened
 * ones, then drops the keys under their new names and moves the tables back to Sales.
 */
using System;
using System.Data.Entity.Migrations;

namespace MileTro.DataModel.Migrations
{
    public partial class HandlingCharges : DbMigration
    {
        /// <summary>
        /// Runs its steps in a fixed order. Foreign keys are dropped while the tables still carry
        /// their Sales names, the tables are moved, the keys are recreated, and only then are
        /// columns added or altered on the moved tables.
        /// </summary>
        public override void Up()
        {
            // Entity Framework builds a foreign key's default constraint name from the dependent
            // table, the principal table and the column, all schema-qualified. That is why each
            // key is dropped here under its old Sales name, before the move changes the table's
            // name. The key is later recreated under the new name, so that a later migration that
            // drops it by its new name will find it.
            DropForeignKey("Sales.CarrierInvoice", "CarrierID", "Shipping.ShipCarrier");
            DropForeignKey("Sales.CarrierOrigin", "CarrierID", "Shipping.ShipCarrier");
            DropForeignKey("Sales.Invoice", "ForContactID", "Contacts.Contact");
            DropForeignKey("Sales.Invoice", "FromContactID", "Contacts.Contact");
            DropForeignKey("Sales.Invoice", "UserID", "Contacts.User");
            DropForeignKey("Sales.Invoice", "InvoiceStatusID", "Sales.InvoiceStatus");
            DropForeignKey("Sales.Invoice", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Sales.InvoiceItem", "InvoiceID", "Sales.Invoice");
            DropForeignKey("Sales.InvoiceItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.Quote", "ForContactID", "Contacts.Contact");
            DropForeignKey("Sales.Quote", "FromContactID", "Contacts.Contact");
            DropForeignKey("Sales.Quote", "UserID", "Contacts.User");
            DropForeignKey("Sales.Quote", "QuoteStatusID", "Sales.QuoteStatus");
            DropForeignKey("Sales.Quote", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Sales.QuoteItem", "QuoteID", "Sales.Quote");
            DropForeignKey("Sales.QuoteItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.QuoteItem", "QuoteItemStatusID", "Sales.QuoteItemStatus");
            DropForeignKey("Sales.QuoteRequest", "RecipientAccountID", "Accounts.Account");
            DropForeignKey("Sales.QuoteRequest", "SenderContactID", "Contacts.Contact");
            DropForeignKey("Sales.QuoteSalesOrder", "QuoteID", "Sales.Quote");
            DropForeignKey("Sales.QuoteSalesOrder", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrder", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Sales.SalesOrder", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("Sales.SalesOrder", "UserID", "Contacts.User");
            DropForeignKey("Sales.SalesOrder", "SalesOrderStatusID", "Sales.SalesOrderStatus");
            DropForeignKey("Sales.SalesOrder", "SalesOrderTypeID", "Sales.SalesOrderType");
            DropForeignKey("Sales.SalesOrderAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Sales.SalesOrderAttribute", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderInvoice", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderInvoice", "InvoiceID", "Sales.Invoice");
            DropForeignKey("Sales.SalesOrderItem", "SalesOrderItemStatusID", "Sales.SalesOrderItemStatus");
            DropForeignKey("Sales.SalesOrderItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.SalesOrderItem", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Catalog.Inventory", "SalesOrderItemID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderItemAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Sales.SalesOrderItemAttribute", "SalesOrderItemID", "Sales.SalesOrderItem");
            DropForeignKey("Sales.SalesOrderItemVariation", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.SalesOrderItemVariation", "SalesOrderItemID", "Sales.SalesOrderItem");
            DropForeignKey("Sales.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            DropForeignKey("Sales.SalesOrderPurchaseOrder", "SalesOrderID", "Sales.SalesOrder");
            // MoveTable transfers the table to another schema and keeps its rows, columns and
            // primary key. From here on, every step must refer to the table by its new
            // schema-qualified name, for example Ordering.SalesOrder rather than Sales.SalesOrder.
            MoveTable(name: "Sales.CarrierInvoice", newSchema: "Shipping");
            MoveTable(name: "Sales.CarrierOrigin", newSchema: "Shipping");
            // Each status table is moved into the same schema as the table that points at it, so
            // each area keeps its own lookup tables. Tables that are not moved, such as
            // Shipping.ShipCarrier, Catalog.Product and Purchasing.PurchaseOrder, keep their names
            // and are still referenced as before.
            MoveTable(name: "Sales.Invoice", newSchema: "Invoicing");
            MoveTable(name: "Sales.InvoiceItem", newSchema: "Invoicing");
            MoveTable(name: "Sales.InvoiceStatus", newSchema: "Invoicing");
            MoveTable(name: "Sales.Quote", newSchema: "Quoting");
            MoveTable(name: "Sales.QuoteItem", newSchema: "Quoting");
            MoveTable(name: "Sales.QuoteItemStatus", newSchema: "Quoting");
            MoveTable(name: "Sales.QuoteSalesOrder", newSchema: "Quoting");
            MoveTable(name: "Sales.QuoteStatus", newSchema: "Quoting");
            MoveTable(name: "Sales.QuoteRequest", newSchema: "Quoting");
            MoveTable(name: "Sales.SalesOrder", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderAttribute", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderInvoice", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderItem", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderItemAttribute", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderItemStatus", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderItemVariation", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderPurchaseOrder", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderStatus", newSchema: "Ordering");
            MoveTable(name: "Sales.SalesOrderType", newSchema: "Ordering");
            // All moves are complete before any key is recreated. A key that crosses areas
            // therefore finds its principal under its new name: for example, the key on
            // Ordering.SalesOrderInvoice needs Invoicing.Invoice, which was moved earlier.
            AddForeignKey("Ordering.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder", "ID", cascadeDelete: true);
            // With cascadeDelete, deleting the principal row also deletes the rows that point at
            // it. Deleting an Ordering.SalesOrder row removes its SalesOrderItem rows, and those
            // deletions in turn remove each item's SalesOrderItemVariation and
            // SalesOrderItemAttribute rows.
            AddForeignKey("Ordering.SalesOrderItemVariation", "SalesOrderItemID", "Ordering.SalesOrderItem", "ID", cascadeDelete: true);
            // Without cascadeDelete, the database refuses to delete a Catalog.Product row while
            // any order-item variation still points at it.
            AddForeignKey("Ordering.SalesOrderItemVariation", "ProductID", "Catalog.Product", "ID");
            AddForeignKey("Ordering.SalesOrderItemAttribute", "SalesOrderItemID", "Ordering.SalesOrderItem", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrderItemAttribute", "AttributeID", "Catalog.GeneralAttribute", "ID");
            AddForeignKey("Catalog.Inventory", "SalesOrderItemID", "Ordering.SalesOrder", "ID");
            AddForeignKey("Ordering.SalesOrderItem", "SalesOrderID", "Ordering.SalesOrder", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrderItem", "ProductID", "Catalog.Product", "ID");
            // This key cascades from a status table. Deleting one SalesOrderItemStatus row deletes
            // every order item that has that status, together with those items' cascaded
            // attributes and variations.
            AddForeignKey("Ordering.SalesOrderItem", "SalesOrderItemStatusID", "Ordering.SalesOrderItemStatus", "ID", cascadeDelete: true);
            // The two keys on this link table behave differently. Deleting a sales order removes
            // its link rows and leaves the invoices in place. Deleting an invoice is refused while
            // a link row still points at it.
            AddForeignKey("Ordering.SalesOrderInvoice", "InvoiceID", "Invoicing.Invoice", "ID");
            AddForeignKey("Ordering.SalesOrderInvoice", "SalesOrderID", "Ordering.SalesOrder", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrderAttribute", "SalesOrderID", "Ordering.SalesOrder", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrderAttribute", "AttributeID", "Catalog.GeneralAttribute", "ID");
            // As with item statuses, deleting a SalesOrderType or SalesOrderStatus row cascades to
            // every sales order of that type or status, and from there to their items and links.
            AddForeignKey("Ordering.SalesOrder", "SalesOrderTypeID", "Ordering.SalesOrderType", "ID", cascadeDelete: true);
            AddForeignKey("Ordering.SalesOrder", "SalesOrderStatusID", "Ordering.SalesOrderStatus", "ID", cascadeDelete: true);
            // The user, shipping-contact and billing-contact keys do not cascade. A Contacts.User
            // or Contacts.Contact row still referenced by an order cannot be deleted.
            AddForeignKey("Ordering.SalesOrder", "UserID", "Contacts.User", "ID");
            AddForeignKey("Ordering.SalesOrder", "ShippingContactID", "Contacts.Contact", "ID");
            AddForeignKey("Ordering.SalesOrder", "BillingContactID", "Contacts.Contact", "ID");
            // Both keys on this link table cascade. Deleting either the quote or the sales order
            // removes the link row that joins them.
            AddForeignKey("Quoting.QuoteSalesOrder", "SalesOrderID", "Ordering.SalesOrder", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.QuoteSalesOrder", "QuoteID", "Quoting.Quote", "ID", cascadeDelete: true);
            // Quote requests cascade from both sides. Deleting the sending contact or the
            // receiving account deletes their quote requests.
            AddForeignKey("Quoting.QuoteRequest", "SenderContactID", "Contacts.Contact", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.QuoteRequest", "RecipientAccountID", "Accounts.Account", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.QuoteItem", "ProductID", "Catalog.Product", "ID");
            AddForeignKey("Quoting.QuoteItem", "QuoteID", "Quoting.Quote", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.QuoteItem", "QuoteItemStatusID", "Quoting.QuoteItemStatus", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.Quote", "ShippingShipOptionID", "Shipping.ShipOption", "ID");
            AddForeignKey("Quoting.Quote", "QuoteStatusID", "Quoting.QuoteStatus", "ID", cascadeDelete: true);
            AddForeignKey("Quoting.Quote", "UserID", "Contacts.User", "ID");
            AddForeignKey("Quoting.Quote", "FromContactID", "Contacts.Contact", "ID");
            AddForeignKey("Quoting.Quote", "ForContactID", "Contacts.Contact", "ID");
            AddForeignKey("Invoicing.InvoiceItem", "ProductID", "Catalog.Product", "ID");
            AddForeignKey("Invoicing.InvoiceItem", "InvoiceID", "Invoicing.Invoice", "ID", cascadeDelete: true);
            AddForeignKey("Invoicing.Invoice", "ShippingShipOptionID", "Shipping.ShipOption", "ID");
            AddForeignKey("Invoicing.Invoice", "InvoiceStatusID", "Invoicing.InvoiceStatus", "ID", cascadeDelete: true);
            AddForeignKey("Invoicing.Invoice", "UserID", "Contacts.User", "ID");
            AddForeignKey("Invoicing.Invoice", "FromContactID", "Contacts.Contact", "ID");
            AddForeignKey("Invoicing.Invoice", "ForContactID", "Contacts.Contact", "ID");
            // The two carrier tables differ. Deleting a Shipping.ShipCarrier row removes its
            // CarrierOrigin rows, but it is refused while a CarrierInvoice row still points at
            // that carrier.
            AddForeignKey("Shipping.CarrierOrigin", "CarrierID", "Shipping.ShipCarrier", "ID", cascadeDelete: true);
            AddForeignKey("Shipping.CarrierInvoice", "CarrierID", "Shipping.ShipCarrier", "ID");
            // Unlike the subtotal columns below, these two columns omit nullable: false, so
            // existing categories and products may hold no handling charge. Precision 18 with
            // scale 4 allows 14 digits before the decimal point and 4 after, for example 12.3456.
            AddColumn("Catalog.Category", "HandlingCharge", c => c.Decimal(precision: 18, scale: 4));
            AddColumn("Catalog.Product", "HandlingCharge", c => c.Decimal(precision: 18, scale: 4));
            // These columns are added only after the moves, so they use the new Invoicing name.
            // Sales.Invoice no longer exists at this point. Each column is required and has the
            // same 18,4 shape as the other money columns here.
            AddColumn("Invoicing.Invoice", "SubtotalFees", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Invoicing.Invoice", "SubtotalHandling", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            // Purchasing.PurchaseOrder is not moved and keeps its schema. It gains four subtotal
            // columns, while invoices and quotes gain two each.
            AddColumn("Purchasing.PurchaseOrder", "SubtotalDiscounts", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Purchasing.PurchaseOrder", "SubtotalFees", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Purchasing.PurchaseOrder", "SubtotalHandling", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Purchasing.PurchaseOrder", "SubtotalTaxes", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Quoting.Quote", "SubtotalFees", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AddColumn("Quoting.Quote", "SubtotalHandling", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            // Sales orders gain only a handling subtotal in this step.
            AddColumn("Ordering.SalesOrder", "SubtotalHandling", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            // Widens the three existing purchase-order amounts from the 8,2 shape restored by Down
            // to 18,4, raising the largest value from 999999.99 to fourteen integer digits with
            // four decimals. The columns also become NOT NULL, so the database rejects this step
            // if any existing row holds NULL in one of them.
            AlterColumn("Purchasing.PurchaseOrder", "SubTotal", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Purchasing.PurchaseOrder", "ShippingCost", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("Purchasing.PurchaseOrder", "TotalAmount", c => c.Decimal(nullable: false, precision: 18, scale: 4));
        }
        
        /// <summary>
        /// Undoes Up in roughly reverse order. It starts with the columns while the tables still
        /// have their new names, then drops the recreated keys, then moves each table back to
        /// Sales.
        /// </summary>
        public override void Down()
        {
            // Narrows the amounts back to 8,2, which leaves six digits before the decimal point. A
            // stored 1234567.5 does not fit, and the database rejects the change. A value such as
            // 12.3456 loses its last two decimal places.
            AlterColumn("Purchasing.PurchaseOrder", "TotalAmount", c => c.Decimal(precision: 8, scale: 2));
            AlterColumn("Purchasing.PurchaseOrder", "ShippingCost", c => c.Decimal(precision: 8, scale: 2));
            AlterColumn("Purchasing.PurchaseOrder", "SubTotal", c => c.Decimal(precision: 8, scale: 2));
            // Dropping a column discards its data, so any stored handling, fee, tax or discount
            // amounts are lost. This happens before the moves, while the names Ordering, Quoting
            // and Invoicing still apply.
            DropColumn("Ordering.SalesOrder", "SubtotalHandling");
            DropColumn("Quoting.Quote", "SubtotalHandling");
            DropColumn("Quoting.Quote", "SubtotalFees");
            DropColumn("Purchasing.PurchaseOrder", "SubtotalTaxes");
            DropColumn("Purchasing.PurchaseOrder", "SubtotalHandling");
            DropColumn("Purchasing.PurchaseOrder", "SubtotalFees");
            DropColumn("Purchasing.PurchaseOrder", "SubtotalDiscounts");
            DropColumn("Invoicing.Invoice", "SubtotalHandling");
            DropColumn("Invoicing.Invoice", "SubtotalFees");
            DropColumn("Catalog.Product", "HandlingCharge");
            DropColumn("Catalog.Category", "HandlingCharge");
            // Keys are dropped under the names they received in Up, which are schema-qualified
            // with the new schemas. This must happen before the tables move back, because after
            // the move those names no longer match the tables.
            DropForeignKey("Ordering.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Ordering.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            DropForeignKey("Ordering.SalesOrderItemVariation", "SalesOrderItemID", "Ordering.SalesOrderItem");
            DropForeignKey("Ordering.SalesOrderItemVariation", "ProductID", "Catalog.Product");
            DropForeignKey("Ordering.SalesOrderItemAttribute", "SalesOrderItemID", "Ordering.SalesOrderItem");
            DropForeignKey("Ordering.SalesOrderItemAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Ordering.SalesOrderItem", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Ordering.SalesOrderItem", "ProductID", "Catalog.Product");
            DropForeignKey("Ordering.SalesOrderItem", "SalesOrderItemStatusID", "Ordering.SalesOrderItemStatus");
            DropForeignKey("Catalog.Inventory", "SalesOrderItemID", "Ordering.SalesOrder");
            DropForeignKey("Ordering.SalesOrderInvoice", "InvoiceID", "Invoicing.Invoice");
            DropForeignKey("Ordering.SalesOrderInvoice", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Ordering.SalesOrderAttribute", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Ordering.SalesOrderAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Ordering.SalesOrder", "SalesOrderTypeID", "Ordering.SalesOrderType");
            DropForeignKey("Ordering.SalesOrder", "SalesOrderStatusID", "Ordering.SalesOrderStatus");
            DropForeignKey("Ordering.SalesOrder", "UserID", "Contacts.User");
            DropForeignKey("Ordering.SalesOrder", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("Ordering.SalesOrder", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Quoting.QuoteSalesOrder", "SalesOrderID", "Ordering.SalesOrder");
            DropForeignKey("Quoting.QuoteSalesOrder", "QuoteID", "Quoting.Quote");
            DropForeignKey("Quoting.QuoteRequest", "SenderContactID", "Contacts.Contact");
            DropForeignKey("Quoting.QuoteRequest", "RecipientAccountID", "Accounts.Account");
            DropForeignKey("Quoting.QuoteItem", "ProductID", "Catalog.Product");
            DropForeignKey("Quoting.QuoteItem", "QuoteID", "Quoting.Quote");
            DropForeignKey("Quoting.QuoteItem", "QuoteItemStatusID", "Quoting.QuoteItemStatus");
            DropForeignKey("Quoting.Quote", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Quoting.Quote", "QuoteStatusID", "Quoting.QuoteStatus");
            DropForeignKey("Quoting.Quote", "UserID", "Contacts.User");
            DropForeignKey("Quoting.Quote", "FromContactID", "Contacts.Contact");
            DropForeignKey("Quoting.Quote", "ForContactID", "Contacts.Contact");
            DropForeignKey("Invoicing.InvoiceItem", "ProductID", "Catalog.Product");
            DropForeignKey("Invoicing.InvoiceItem", "InvoiceID", "Invoicing.Invoice");
            DropForeignKey("Invoicing.Invoice", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Invoicing.Invoice", "InvoiceStatusID", "Invoicing.InvoiceStatus");
            DropForeignKey("Invoicing.Invoice", "UserID", "Contacts.User");
            DropForeignKey("Invoicing.Invoice", "FromContactID", "Contacts.Contact");
            DropForeignKey("Invoicing.Invoice", "ForContactID", "Contacts.Contact");
            DropForeignKey("Shipping.CarrierOrigin", "CarrierID", "Shipping.ShipCarrier");
            DropForeignKey("Shipping.CarrierInvoice", "CarrierID", "Shipping.ShipCarrier");
            // Moves every table moved by Up back to Sales. Once the keys between them are gone, no
            // move depends on another, so the order here differs from Up without effect.
            MoveTable(name: "Invoicing.InvoiceStatus", newSchema: "Sales");
            MoveTable(name: "Quoting.QuoteRequest", newSchema: "Sales");
            MoveTable(name: "Quoting.QuoteStatus", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderType", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderStatus", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderPurchaseOrder", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderItemVariation", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderItemStatus", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderItemAttribute", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderItem", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderInvoice", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrderAttribute", newSchema: "Sales");
            MoveTable(name: "Ordering.SalesOrder", newSchema: "Sales");
            MoveTable(name: "Quoting.QuoteSalesOrder", newSchema: "Sales");
            MoveTable(name: "Quoting.QuoteItemStatus", newSchema: "Sales");
            MoveTable(name: "Quoting.QuoteItem", newSchema: "Sales");
            MoveTable(name: "Quoting.Quote", newSchema: "Sales");
            MoveTable(name: "Shipping.CarrierOrigin", newSchema: "Sales");
            MoveTable(name: "Shipping.CarrierInvoice", newSchema: "Sales");
            MoveTable(name: "Invoicing.Invoice", newSchema: "Sales");
            MoveTable(name: "Invoicing.InvoiceItem", newSchema: "Sales");
            DropForeignKey("Sales.CarrierInvoice", "CarrierID", "Shipping.ShipCarrier");
            DropForeignKey("Sales.CarrierOrigin", "CarrierID", "Shipping.ShipCarrier");
            DropForeignKey("Sales.Invoice", "ForContactID", "Contacts.Contact");
            DropForeignKey("Sales.Invoice", "FromContactID", "Contacts.Contact");
            DropForeignKey("Sales.Invoice", "UserID", "Contacts.User");
            DropForeignKey("Sales.Invoice", "InvoiceStatusID", "Sales.InvoiceStatus");
            DropForeignKey("Sales.Invoice", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Sales.InvoiceItem", "InvoiceID", "Sales.Invoice");
            DropForeignKey("Sales.InvoiceItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.Quote", "ForContactID", "Contacts.Contact");
            DropForeignKey("Sales.Quote", "FromContactID", "Contacts.Contact");
            DropForeignKey("Sales.Quote", "UserID", "Contacts.User");
            DropForeignKey("Sales.Quote", "QuoteStatusID", "Sales.QuoteStatus");
            DropForeignKey("Sales.Quote", "ShippingShipOptionID", "Shipping.ShipOption");
            DropForeignKey("Sales.QuoteItem", "QuoteID", "Sales.Quote");
            DropForeignKey("Sales.QuoteItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.QuoteItem", "QuoteItemStatusID", "Sales.QuoteItemStatus");
            DropForeignKey("Sales.QuoteRequest", "RecipientAccountID", "Accounts.Account");
            DropForeignKey("Sales.QuoteRequest", "SenderContactID", "Contacts.Contact");
            DropForeignKey("Sales.QuoteSalesOrder", "QuoteID", "Sales.Quote");
            DropForeignKey("Sales.QuoteSalesOrder", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrder", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Sales.SalesOrder", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("Sales.SalesOrder", "UserID", "Contacts.User");
            DropForeignKey("Sales.SalesOrder", "SalesOrderStatusID", "Sales.SalesOrderStatus");
            DropForeignKey("Sales.SalesOrder", "SalesOrderTypeID", "Sales.SalesOrderType");
            DropForeignKey("Sales.SalesOrderAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Sales.SalesOrderAttribute", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderInvoice", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderInvoice", "InvoiceID", "Sales.Invoice");
            DropForeignKey("Catalog.Inventory", "SalesOrderItemID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderItem", "SalesOrderItemStatusID", "Sales.SalesOrderItemStatus");
            DropForeignKey("Sales.SalesOrderItem", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.SalesOrderItem", "SalesOrderID", "Sales.SalesOrder");
            DropForeignKey("Sales.SalesOrderItemAttribute", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Sales.SalesOrderItemAttribute", "SalesOrderItemID", "Sales.SalesOrderItem");
            DropForeignKey("Sales.SalesOrderItemVariation", "ProductID", "Catalog.Product");
            DropForeignKey("Sales.SalesOrderItemVariation", "SalesOrderItemID", "Sales.SalesOrderItem");
            DropForeignKey("Sales.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            DropForeignKey("Sales.SalesOrderPurchaseOrder", "SalesOrderID", "Sales.SalesOrder");
        }
    }
}
