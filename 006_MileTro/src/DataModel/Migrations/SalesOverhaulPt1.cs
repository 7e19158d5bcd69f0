namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SalesOverhaulPt1 : DbMigration
    {
        public override void Up()
        {
            this.RenameTable(name: "Discounts.InvoiceDiscounts", newName: "SalesInvoiceDiscounts");
            this.RenameTable(name: "Discounts.InvoiceItemDiscounts", newName: "SalesInvoiceItemDiscounts");
            this.RenameTable(name: "Discounts.QuoteDiscounts", newName: "SalesQuoteDiscounts");
            this.DropForeignKey("Catalog.AttributeType", "CategoryTypeID", "Catalog.CategoryType");
            this.DropForeignKey("Catalog.AttributeType", "CategoryTypeID", "Categories.CategoryType");
            this.DropForeignKey("Catalog.AttributeType", "ProductTypeID", "Catalog.ProductType");
            this.DropForeignKey("Catalog.AttributeType", "ProductTypeID", "Products.ProductType");
            this.DropForeignKey("Catalog.AttributeValue", "AttributeID", "Catalog.GeneralAttribute");
            this.DropForeignKey("Catalog.AttributeValue", "ParentAttribute", "Catalog.AttributeValue");
            this.DropForeignKey("Catalog.GeneralAttribute", "AttributeTypeID", "Catalog.AttributeType");
            this.DropForeignKey("Catalog.Inventory", "ProductID", "Catalog.Product");
            this.DropForeignKey("Catalog.Inventory", "ProductID", "Products.Product");
            this.DropForeignKey("Catalog.Inventory", "SalesOrderItemID", "Sales.SalesOrderItem");
            this.DropForeignKey("Catalog.Inventory", "SalesOrderItemID", "Ordering.SalesOrderItem");
            this.DropForeignKey("Catalog.Inventory", "InventoryLocationSectionID", "Catalog.InventoryLocationSection");
            this.DropForeignKey("Catalog.Inventory", "PurchaseOrderItemID", "Purchasing.PurchaseOrderItem");
            this.DropForeignKey("Catalog.InventoryLocation", "AddressID", "Geography.Address");
            this.DropForeignKey("Catalog.InventoryLocationSection", "InventoryLocationID", "Catalog.InventoryLocation");
            this.DropForeignKey("Ordering.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder");
            this.DropForeignKey("Ordering.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            this.MoveTable(name: "Catalog.AttributeType", newSchema: "Attributes");
            this.MoveTable(name: "Catalog.AttributeValue", newSchema: "Attributes");
            this.MoveTable(name: "Catalog.GeneralAttribute", newSchema: "Attributes");
            this.MoveTable(name: "Catalog.Inventory", newSchema: "Inventory");
            this.MoveTable(name: "Catalog.InventoryLocation", newSchema: "Inventory");
            this.MoveTable(name: "Catalog.InventoryLocationSection", newSchema: "Inventory");
            this.MoveTable(name: "Catalog.PricePoint", newSchema: "Pricing");
            this.MoveTable(name: "Catalog.PriceRounding", newSchema: "Pricing");
            this.MoveTable(name: "Employees.Employee", newSchema: "Contacts");
            this.MoveTable(name: "Individuals.Individual", newSchema: "Contacts");
            this.MoveTable(name: "Ordering.SalesOrderPurchaseOrder", newSchema: "Purchasing");
            this.MoveTable(name: "System.ContactMethod", newSchema: "Contacts");
            this.AddForeignKey("Purchasing.SalesOrderPurchaseOrder", "PurchaseOrderID", "Purchasing.PurchaseOrder");
            this.AddForeignKey("Purchasing.SalesOrderPurchaseOrder", "SalesOrderID", "Ordering.SalesOrder");
            this.AddForeignKey("Inventory.InventoryLocationSection", "InventoryLocationID", "Inventory.InventoryLocation");
            this.AddForeignKey("Inventory.InventoryLocation", "AddressID", "Geography.Address");
            this.AddForeignKey("Inventory.Inventory", "PurchaseOrderItemID", "Purchasing.PurchaseOrderItem");
            this.AddForeignKey("Inventory.Inventory", "InventoryLocationSectionID", "Inventory.InventoryLocationSection");
            this.AddForeignKey("Inventory.Inventory", "SalesOrderItemID", "Ordering.SalesOrderItem");
            this.AddForeignKey("Inventory.Inventory", "ProductID", "Products.Product");
            this.AddForeignKey("Attributes.AttributeType", "ProductTypeID", "Products.ProductType");
            this.AddForeignKey("Attributes.AttributeType", "CategoryTypeID", "Categories.CategoryType");
            this.AddForeignKey("Attributes.GeneralAttribute", "AttributeTypeID", "Attributes.AttributeType");
            this.AddForeignKey("Attributes.AttributeValue", "ParentAttribute", "Attributes.AttributeValue");
            this.AddForeignKey("Attributes.AttributeValue", "AttributeID", "Attributes.GeneralAttribute");

            // Product Variants
            {
                this.DropForeignKey("Products.ProductVariant", "ProductID", "Products.Product");
                this.DropForeignKey("Products.ProductVariant", "ProductImageID", "Products.ProductImage");
                this.DropForeignKey("Products.ProductVariant", "ProductImageID", "Media.File");
                this.DropForeignKey("Products.ProductVariantAttribute", "AttributeID", "Catalog.GeneralAttribute");
                this.DropForeignKey("Products.ProductVariantAttribute", "ProductVariantID", "Products.ProductVariant");
                this.DropForeignKey("Purchasing.PurchaseOrderItem", "ProductVariantID", "Products.ProductVariant");
            }

            // Shopping Cart
            this.DropForeignKey("System.Note", "CartID", "Shopping.Cart");
            this.DropForeignKey("Shopping.CartItem", "ProductID", "Products.Product");

            // Other
            this.DropForeignKey("Purchasing.PurchaseOrderItem", "ProductID", "Products.Product");
            this.DropForeignKey("Quoting.QuoteItem", "QuoteItemStatusID", "Quoting.QuoteItemStatus");
            this.DropForeignKey("Ordering.SalesOrderItem", "SalesOrderItemStatusID", "Ordering.SalesOrderItemStatus");
            this.DropForeignKey("Purchasing.PurchaseOrder", "PurchaseOrderStatusID", "Purchasing.PurchaseOrderStatus");
            this.DropForeignKey("Shopping.Cart", "CartTypeID", "Shopping.CartType");
            this.DropIndex("Shopping.Cart", new[] { "CartTypeID" });
            this.DropIndex("Shopping.CartItem", new[] { "ProductID" });
            this.DropIndex("Media.Library", new[] { "LibraryTypeID" });
            this.DropIndex("Products.ProductVariant", new[] { "ProductID" });
            this.DropIndex("Products.ProductVariant", new[] { "ProductImageID" });
            this.DropIndex("Products.ProductVariantAttribute", new[] { "AttributeID" });
            this.DropIndex("Products.ProductVariantAttribute", new[] { "ProductVariantID" });
            this.DropIndex("Purchasing.PurchaseOrder", new[] { "PurchaseOrderStatusID" });
            this.DropIndex("Purchasing.PurchaseOrderItem", new[] { "ProductID" });
            this.DropIndex("Purchasing.PurchaseOrderItem", new[] { "ProductVariantID" });
            this.DropIndex("Ordering.SalesOrderItem", new[] { "SalesOrderItemStatusID" });
            this.DropIndex("Quoting.QuoteItem", new[] { "QuoteItemStatusID" });
            this.DropIndex("Catalog.CompanyProduct", new[] { "CompanyId" });
            this.DropIndex("Catalog.CompanyProduct", new[] { "ProductId" });
            this.DropColumn("Media.Library", "MediaTypeID");
            this.RenameColumn(table: "Purchasing.PurchaseOrder", name: "SubTotal", newName: "SubtotalItems");
            this.RenameColumn(table: "Purchasing.PurchaseOrder", name: "ShippingCost", newName: "SubtotalShipping");
            this.RenameColumn(table: "Purchasing.PurchaseOrder", name: "TotalAmount", newName: "Total");
            this.RenameColumn(table: "Products.ProductCategory", name: "ProductCategoryID", newName: "CategoryID");
            this.RenameColumn(table: "Products.ProductAttributeFilterValue", name: "ProductID", newName: "MasterID");
            this.RenameColumn(table: "Companies.CompanyCategoryAttribute", name: "CompanyCategoryID", newName: "MasterID");
            this.RenameColumn(table: "Contacts.Employee", name: "MediaLibraryID", newName: "LibraryID");
            this.DropForeignKey("Products.ProductImage", "MediaLibraryID", "Media.Library");
            this.RenameColumn(table: "Products.ProductImage", name: "MediaLibraryID", newName: "LibraryID");
            this.DropForeignKey("Products.ProductImage", "LibraryID", "Media.Library");
            this.RenameColumn(table: "Invoicing.Invoice", name: "ForContactID", newName: "ShippingContactID");
            this.RenameColumn(table: "Quoting.Quote", name: "ForContactID", newName: "ShippingContactID");
            this.RenameColumn(table: "Invoicing.Invoice", name: "FromContactID", newName: "BillingContactID");
            this.RenameColumn(table: "Quoting.Quote", name: "FromContactID", newName: "BillingContactID");
            this.RenameColumn(table: "Quoting.QuoteItem", name: "QuoteItemStatusID", newName: "StatusID");
            this.RenameColumn(table: "Catalog.CompanyProductAttribute", name: "CompanyProductID", newName: "MasterID");
            this.RenameColumn(table: "Products.ProductAssociationAttribute", name: "ProductAssociationID", newName: "MasterID");
            this.RenameColumn(table: "Accounts.AccountAttribute", name: "AccountID", newName: "MasterID");
            this.RenameColumn(table: "Discounts.CartDiscounts", name: "CartID", newName: "MasterID");
            this.RenameColumn(table: "Shopping.CartItem", name: "CartID", newName: "MasterID");
            this.RenameColumn(table: "Shopping.CartItemAttribute", name: "CartItemID", newName: "MasterID");
            this.RenameColumn(table: "Shopping.CartItemAttribute", name: "GeneralAttributeID", newName: "AttributeID");
            this.RenameColumn(table: "Shopping.CartItemVariation", name: "CartItemID", newName: "MasterID");
            this.RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "PurchaseOrderID", newName: "MasterID");
            this.RenameColumn(table: "Invoicing.InvoiceItem", name: "InvoiceID", newName: "MasterID");
            this.RenameColumn(table: "Invoicing.Invoice", name: "ShippingShipOptionID", newName: "ShipOptionID");
            this.RenameColumn(table: "Discounts.SalesQuoteDiscounts", name: "QuoteID", newName: "SalesQuoteID");
            this.RenameColumn(table: "Quoting.QuoteItem", name: "QuoteID", newName: "MasterID");
            this.RenameColumn(table: "Quoting.Quote", name: "ShippingShipOptionID", newName: "ShipOptionID");
            this.RenameColumn(table: "Contacts.User", name: "UserStatusID", newName: "StatusID");
            this.RenameColumn(table: "Contacts.User", name: "UserTypeID", newName: "TypeID");
            this.RenameColumn(table: "System.Note", name: "NoteTypeID", newName: "TypeID");
            this.RenameColumn(table: "Ordering.SalesOrderAttribute", name: "SalesOrderID", newName: "MasterID");
            this.RenameColumn(table: "Ordering.SalesOrder", name: "SalesOrderStatusID", newName: "StatusID");
            this.RenameColumn(table: "Ordering.SalesOrder", name: "SalesOrderTypeID", newName: "TypeID");
            this.RenameColumn(table: "Ordering.SalesOrderItem", name: "SalesOrderID", newName: "MasterID");
            this.RenameColumn(table: "Ordering.SalesOrderItemAttribute", name: "SalesOrderItemID", newName: "MasterID");
            this.RenameColumn(table: "Ordering.SalesOrderItem", name: "SalesOrderItemStatusID", newName: "StatusID");
            this.RenameColumn(table: "Ordering.SalesOrderItemVariation", name: "SalesOrderItemID", newName: "MasterID");
            this.RenameColumn(table: "Purchasing.PurchaseOrder", name: "PurchaseOrderStatusID", newName: "StatusID");
            this.RenameColumn(table: "Media.Library", name: "LibraryTypeID", newName: "MediaTypeID");
            this.RenameColumn(table: "Products.ProductAttribute", name: "ProductID", newName: "MasterID");
            this.RenameColumn(table: "Products.Product", name: "ProductTypeID", newName: "TypeID");
            this.RenameColumn(table: "Discounts.CartItemDiscounts", name: "CartItemID", newName: "MasterID");
            this.RenameColumn(table: "Shopping.Cart", name: "CartTypeID", newName: "TypeID");
            this.RenameColumn(table: "Shopping.CartAttribute", name: "CartID", newName: "MasterID");
            this.RenameColumn(table: "Categories.Category", name: "CategoryTypeID", newName: "TypeID");
            this.RenameColumn(table: "Categories.CategoryAttribute", name: "CategoryID", newName: "MasterID");
            this.RenameColumn(table: "Attributes.AttributeValue", name: "ParentAttribute", newName: "ParentID");
            this.RenameColumn(table: "Accounts.Account", name: "AccountTypeID", newName: "TypeID");
            this.RenameColumn(table: "Reporting.Reports", name: "ReportTypeID", newName: "TypeID");
            this.RenameColumn(table: "System.Setting", name: "SettingTypeID", newName: "TypeID");
            this.RenameIndex(table: "Accounts.Account", name: "IX_AccountTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Contacts.User", name: "IX_UserStatusID", newName: "IX_StatusID");
            this.RenameIndex(table: "Contacts.User", name: "IX_UserTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Attributes.AttributeValue", name: "IX_ParentAttribute", newName: "IX_ParentID");
            this.RenameIndex(table: "Ordering.SalesOrder", name: "IX_SalesOrderStatusID", newName: "IX_StatusID");
            this.RenameIndex(table: "Ordering.SalesOrder", name: "IX_SalesOrderTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Discounts.CartItemDiscounts", name: "IX_CartItemID", newName: "IX_MasterID");
            this.RenameIndex(table: "Shopping.CartItem", name: "IX_CartID", newName: "IX_MasterID");
            this.RenameIndex(table: "Shopping.CartItemAttribute", name: "IX_GeneralAttributeID", newName: "IX_AttributeID");
            this.RenameIndex(table: "Shopping.CartItemAttribute", name: "IX_CartItemID", newName: "IX_MasterID");
            this.RenameIndex(table: "Shopping.CartAttribute", name: "IX_CartID", newName: "IX_MasterID");
            this.RenameIndex(table: "Discounts.CartDiscounts", name: "IX_CartID", newName: "IX_MasterID");
            this.RenameIndex(table: "System.Note", name: "IX_NoteTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Invoicing.Invoice", name: "IX_FromContactID", newName: "IX_BillingContactID");
            this.RenameIndex(table: "Invoicing.Invoice", name: "IX_ForContactID", newName: "IX_ShippingContactID");
            this.RenameIndex(table: "Invoicing.Invoice", name: "IX_ShippingShipOptionID", newName: "IX_ShipOptionID");
            this.RenameIndex(table: "Invoicing.InvoiceItem", name: "IX_InvoiceID", newName: "IX_MasterID");
            this.RenameIndex(table: "Products.Product", name: "IX_ProductTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Products.ProductAttribute", name: "IX_ProductID", newName: "IX_MasterID");
            this.RenameIndex(table: "Shopping.CartItemVariation", name: "IX_CartItemID", newName: "IX_MasterID");
            this.RenameIndex(table: "Categories.Category", name: "IX_CategoryTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Categories.CategoryAttribute", name: "IX_CategoryID", newName: "IX_MasterID");
            this.RenameIndex(table: "Contacts.Employee", name: "IX_MediaLibraryID", newName: "IX_LibraryID");
            this.RenameIndex(table: "Products.ProductImage", name: "IX_MediaLibraryID", newName: "IX_LibraryID");
            this.RenameIndex(table: "Products.ProductCategory", name: "IX_ProductCategoryID", newName: "IX_CategoryID");
            this.RenameIndex(table: "Companies.CompanyCategoryAttribute", name: "IX_CompanyCategoryID", newName: "IX_MasterID");
            this.RenameIndex(table: "Catalog.CompanyProductAttribute", name: "IX_CompanyProductID", newName: "IX_MasterID");
            this.RenameIndex(table: "Purchasing.PurchaseOrderItem", name: "IX_PurchaseOrderID", newName: "IX_MasterID");
            this.RenameIndex(table: "Ordering.SalesOrderItem", name: "IX_SalesOrderID", newName: "IX_MasterID");
            this.RenameIndex(table: "Ordering.SalesOrderItemAttribute", name: "IX_SalesOrderItemID", newName: "IX_MasterID");
            this.RenameIndex(table: "Ordering.SalesOrderItemVariation", name: "IX_SalesOrderItemID", newName: "IX_MasterID");
            this.RenameIndex(table: "Products.ProductAssociationAttribute", name: "IX_ProductAssociationID", newName: "IX_MasterID");
            this.RenameIndex(table: "Products.ProductAttributeFilterValue", name: "IX_ProductID", newName: "IX_MasterID");
            this.RenameIndex(table: "Quoting.Quote", name: "IX_FromContactID", newName: "IX_BillingContactID");
            this.RenameIndex(table: "Quoting.Quote", name: "IX_ForContactID", newName: "IX_ShippingContactID");
            this.RenameIndex(table: "Quoting.Quote", name: "IX_ShippingShipOptionID", newName: "IX_ShipOptionID");
            this.RenameIndex(table: "Discounts.SalesQuoteDiscounts", name: "IX_QuoteID", newName: "IX_SalesQuoteID");
            this.RenameIndex(table: "Quoting.QuoteItem", name: "IX_QuoteID", newName: "IX_MasterID");
            this.RenameIndex(table: "Ordering.SalesOrderAttribute", name: "IX_SalesOrderID", newName: "IX_MasterID");
            this.RenameIndex(table: "Accounts.AccountAttribute", name: "IX_AccountID", newName: "IX_MasterID");
            this.RenameIndex(table: "Reporting.Reports", name: "IX_ReportTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "System.Setting", name: "IX_SettingTypeID", newName: "IX_TypeID");
            this.CreateTable(
                    "Contacts.UserAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            AttributeValueID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.AttributeValue", t => t.AttributeValueID, cascadeDelete: true)
                .ForeignKey("Contacts.User", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeValueID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Purchasing.PurchaseOrderAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Purchasing.PurchaseOrder", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Invoicing.SalesInvoiceAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Invoicing.SalesInvoice", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Invoicing.SalesInvoiceItemAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Invoicing.SalesInvoiceItem", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Purchasing.PurchaseOrderItemAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Purchasing.PurchaseOrderItem", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Purchasing.PurchaseOrderItemStatus",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Purchasing.PurchaseOrderItemVariation",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            MasterID = c.Int(nullable: false),
                            ProductID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Purchasing.PurchaseOrderItem", t => t.MasterID, cascadeDelete: true)
                .ForeignKey("Products.Product", t => t.ProductID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.MasterID)
                .Index(t => t.ProductID);
            
            this.CreateTable(
                    "Invoicing.SalesInvoiceItemStatus",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Invoicing.SalesInvoiceItemVariation",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            MasterID = c.Int(nullable: false),
                            ProductID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Invoicing.SalesInvoiceItem", t => t.MasterID, cascadeDelete: true)
                .ForeignKey("Products.Product", t => t.ProductID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.MasterID)
                .Index(t => t.ProductID);
            
            this.CreateTable(
                    "Invoicing.SalesInvoiceType",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Quoting.SalesQuoteAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Quoting.Quote", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Quoting.SalesQuoteItemAttribute",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            SortOrder = c.Int(),
                            Value = c.String(),
                            AttributeID = c.Int(nullable: false),
                            MasterID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Attributes.GeneralAttribute", t => t.AttributeID, cascadeDelete: true)
                .ForeignKey("Quoting.QuoteItem", t => t.MasterID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.AttributeID)
                .Index(t => t.MasterID);
            
            this.CreateTable(
                    "Quoting.SalesQuoteItemVariation",
                    c => new
                        {
                            ID = c.Int(nullable: false, identity: true),
                            CustomKey = c.String(maxLength: 128, unicode: false),
                            CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                            UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                            Active = c.Boolean(nullable: false),
                            MasterID = c.Int(nullable: false),
                            ProductID = c.Int(nullable: false),
                        })
                .PrimaryKey(t => t.ID)
                .ForeignKey("Quoting.QuoteItem", t => t.MasterID, cascadeDelete: true)
                .ForeignKey("Products.Product", t => t.ProductID, cascadeDelete: true)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.MasterID)
                .Index(t => t.ProductID);
            
            this.CreateTable(
                    "Quoting.SalesQuoteType",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Shopping.CartStatus",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Shopping.CartItemStatus",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Purchasing.PurchaseOrderType",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.CreateTable(
                    "Accounts.AccountStatus",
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
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
            this.Sql("INSERT INTO Accounts.AccountStatus (CustomKey, CreatedDate, Active, Name) VALUES ('NORMAL', '2016-1-1', 1, 'Normal')");

            this.AddColumn("Accounts.Account", "StatusID", c => c.Int(nullable: false, defaultValue: 1));
            this.AddColumn("Shopping.CartAttribute", "SortOrder", c => c.Int());
            this.AddColumn("Shopping.Cart", "DueDate", c => c.DateTime(storeType: "smalldatetime"));
            this.AddColumn("Shopping.Cart", "SubtotalItems", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "SubtotalShipping", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "SubtotalTaxes", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "SubtotalHandling", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "SubtotalDiscounts", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "Total", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.Cart", "AccountKey", c => c.String());
            this.AddColumn("Shopping.Cart", "ShippingSameAsBilling", c => c.Boolean());
            this.AddColumn("Shopping.Cart", "BillingContactID", c => c.Int(nullable: false));
            this.AddColumn("Shopping.Cart", "ShippingContactID", c => c.Int());
            this.AddColumn("Shopping.Cart", "StatusKey", c => c.String());
            this.AddColumn("Shopping.Cart", "TypeKey", c => c.String());
            this.AddColumn("Discounts.CartDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Discounts.CartItemDiscounts", "DiscountTotal", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            this.AddColumn("Shopping.CartItem", "Name", c => c.String(maxLength: 256, unicode: false));
            this.AddColumn("Shopping.CartItem", "Description", c => c.String(unicode: false));
            this.AddColumn("Shopping.CartItem", "QuantityBackOrdered", c => c.Int());
            this.AddColumn("Shopping.CartItem", "Sku", c => c.String(maxLength: 1000, unicode: false));
            this.AddColumn("Shopping.CartItem", "UnitCorePrice", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Shopping.CartItem", "UnitSoldPrice", c => c.Decimal(precision: 18, scale: 4));
            this.AddColumn("Shopping.CartItem", "UnitOfMeasure", c => c.String(maxLength: 1000, unicode: false));
            this.AddColumn("Shopping.CartItem", "StatusID", c => c.Int());
            this.AddColumn("Shopping.CartItemAttribute", "SortOrder", c => c.Int());
            this.AddColumn("Geography.RegionAttribute", "Value", c => c.String());
            this.AddColumn("Geography.RegionAttribute", "AttributeID", c => c.Int(nullable: false));
            this.AddColumn("Geography.RegionAttribute", "MasterID", c => c.Int(nullable: false));
            this.AddColumn("Purchasing.PurchaseOrder", "AccountKey", c => c.String());
            this.AddColumn("Purchasing.PurchaseOrder", "ShippingSameAsBilling", c => c.Boolean());
            this.AddColumn("Purchasing.PurchaseOrder", "BillingContactID", c => c.Int(nullable: false));
            this.AddColumn("Purchasing.PurchaseOrder", "ShippingContactID", c => c.Int(nullable: false));
            this.AddColumn("Purchasing.PurchaseOrder", "StatusKey", c => c.String());
            this.AddColumn("Purchasing.PurchaseOrder", "TypeID", c => c.Int());
            this.AddColumn("Purchasing.PurchaseOrder", "TypeKey", c => c.String());
            this.AddColumn("Purchasing.PurchaseOrderItem", "Name", c => c.String(maxLength: 256, unicode: false));
            this.AddColumn("Purchasing.PurchaseOrderItem", "Description", c => c.String(unicode: false));
            this.AddColumn("Purchasing.PurchaseOrderItem", "QuantityBackOrdered", c => c.Int());
            this.AddColumn("Purchasing.PurchaseOrderItem", "Sku", c => c.String(maxLength: 1000, unicode: false));
            this.AddColumn("Purchasing.PurchaseOrderItem", "UnitCorePrice", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            this.AddColumn("Purchasing.PurchaseOrderItem", "UnitOfMeasure", c => c.String(maxLength: 100, unicode: false));
            this.AddColumn("Purchasing.PurchaseOrderItem", "StatusID", c => c.Int());
            this.AddColumn("Ordering.SalesOrder", "DueDate", c => c.DateTime(storeType: "smalldatetime"));
            this.AddColumn("Ordering.SalesOrder", "TypeKey", c => c.String());
            this.AddColumn("System.Note", "VendorID", c => c.Int());
            this.AddColumn("System.Note", "Cart_ID", c => c.Int());
            this.AddColumn("Invoicing.InvoiceItem", "QuantityBackOrdered", c => c.Int());
            this.AddColumn("Invoicing.InvoiceItem", "UnitOfMeasure", c => c.String(maxLength: 100, unicode: false));
            this.AddColumn("Invoicing.InvoiceItem", "StatusID", c => c.Int());
            this.AddColumn("Ordering.SalesOrderAttribute", "SortOrder", c => c.Int());
            this.AddColumn("Ordering.SalesOrderItemAttribute", "SortOrder", c => c.Int());
            this.AddColumn("Products.ProductAttributeFilterValue", "SortOrder", c => c.Int());
            this.AddColumn("Invoicing.Invoice", "AccountKey", c => c.String());
            this.AddColumn("Invoicing.Invoice", "ShippingSameAsBilling", c => c.Boolean());
            this.AddColumn("Invoicing.Invoice", "StatusKey", c => c.String());
            this.AddColumn("Invoicing.Invoice", "TypeID", c => c.Int());
            this.AddColumn("Invoicing.Invoice", "TypeKey", c => c.String());
            this.AddColumn("Quoting.Quote", "AccountKey", c => c.String());
            this.AddColumn("Quoting.Quote", "ShippingSameAsBilling", c => c.Boolean());
            this.AddColumn("Quoting.Quote", "StatusKey", c => c.String());
            this.AddColumn("Quoting.Quote", "TypeID", c => c.Int());
            this.AddColumn("Quoting.Quote", "TypeKey", c => c.String());
            this.AddColumn("Quoting.QuoteItem", "QuantityBackOrdered", c => c.Int());
            this.AddColumn("Quoting.QuoteItem", "UnitOfMeasure", c => c.String(maxLength: 100, unicode: false));
            this.AlterColumn("Shopping.CartAttribute", "Value", c => c.String(maxLength: 2500, unicode: false));
            this.AlterColumn("Shopping.Cart", "CartStatusID", c => c.Int());
            this.AlterColumn("Shopping.Cart", "TypeID", c => c.Int());
            this.AlterColumn("Shopping.CartItem", "ProductID", c => c.Int());
            this.AlterColumn("Shopping.CartItemAttribute", "Value", c => c.String(maxLength: 2500, unicode: false));
            this.AlterColumn("Media.Library", "MediaTypeID", c => c.Int());
            this.AlterColumn("Geography.RegionAttribute", "Order", c => c.Int());
            this.AlterColumn("Purchasing.PurchaseOrder", "StatusID", c => c.Int());
            this.AlterColumn("Purchasing.PurchaseOrderItem", "Price", c => c.Decimal(precision: 18, scale: 4));
            this.AlterColumn("Purchasing.PurchaseOrderItem", "ProductID", c => c.Int());
            this.AlterColumn("Ordering.SalesOrderItem", "UnitOfMeasure", c => c.String(maxLength: 1000, unicode: false));
            this.AlterColumn("Ordering.SalesOrderItem", "StatusID", c => c.Int());
            this.AlterColumn("Invoicing.Invoice", "DueDate", c => c.DateTime(storeType: "smalldatetime"));
            this.AlterColumn("Quoting.Quote", "DueDate", c => c.DateTime(storeType: "smalldatetime"));
            this.AlterColumn("Quoting.QuoteItem", "StatusID", c => c.Int());
            this.CreateIndex("Accounts.Account", "StatusID");
            this.CreateIndex("Geography.RegionAttribute", "AttributeID");
            this.CreateIndex("Geography.RegionAttribute", "MasterID");
            this.CreateIndex("Purchasing.PurchaseOrder", "BillingContactID");
            this.CreateIndex("Purchasing.PurchaseOrder", "ShippingContactID");
            this.CreateIndex("Purchasing.PurchaseOrder", "StatusID");
            this.CreateIndex("Purchasing.PurchaseOrder", "TypeID");
            this.CreateIndex("Shopping.CartItem", "Name");
            this.CreateIndex("Shopping.CartItem", "ProductID");
            this.CreateIndex("Shopping.CartItem", "StatusID");
            this.CreateIndex("Shopping.Cart", "BillingContactID");
            this.CreateIndex("Shopping.Cart", "ShippingContactID");
            this.CreateIndex("Shopping.Cart", "CartStatusID");
            this.CreateIndex("Shopping.Cart", "TypeID");
            this.CreateIndex("System.Note", "VendorID");
            this.CreateIndex("System.Note", "Cart_ID");
            this.CreateIndex("Invoicing.Invoice", "TypeID");
            this.CreateIndex("Invoicing.InvoiceItem", "StatusID");
            this.CreateIndex("Media.Library", "MediaTypeID");
            this.CreateIndex("Catalog.CompanyProduct", "CompanyID");
            this.CreateIndex("Catalog.CompanyProduct", "ProductID");
            this.CreateIndex("Purchasing.PurchaseOrderItem", "Name");
            this.CreateIndex("Purchasing.PurchaseOrderItem", "ProductID");
            this.CreateIndex("Purchasing.PurchaseOrderItem", "StatusID");
            this.CreateIndex("Ordering.SalesOrderItem", "StatusID");
            this.CreateIndex("Quoting.Quote", "TypeID");
            this.CreateIndex("Quoting.QuoteItem", "StatusID");
            this.AddForeignKey("Geography.RegionAttribute", "AttributeID", "Attributes.GeneralAttribute", "ID", cascadeDelete: true);
            this.AddForeignKey("Geography.RegionAttribute", "MasterID", "Geography.Region", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrder", "BillingContactID", "Contacts.Contact", "ID");
            this.AddForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact", "ID", cascadeDelete: true);
            this.AddForeignKey("System.Note", "VendorID", "Vendors.Vendor", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrderItem", "StatusID", "Purchasing.PurchaseOrderItemStatus", "ID");
            this.AddForeignKey("Invoicing.InvoiceItem", "StatusID", "Invoicing.SalesInvoiceItemStatus", "ID");
            this.AddForeignKey("Invoicing.Invoice", "TypeID", "Invoicing.SalesInvoiceType", "ID");
            this.AddForeignKey("Quoting.Quote", "TypeID", "Quoting.SalesQuoteType", "ID");
            this.AddForeignKey("System.Note", "CartID", "Shopping.Cart", "ID");
            this.AddForeignKey("Shopping.Cart", "ShippingContactID", "Contacts.Contact", "ID");
            this.AddForeignKey("Shopping.Cart", "CartStatusID", "Shopping.CartStatus", "ID");
            this.AddForeignKey("Shopping.CartItem", "StatusID", "Shopping.CartItemStatus", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrder", "ShippingContactID", "Contacts.Contact", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrder", "TypeID", "Purchasing.PurchaseOrderType", "ID");
            this.AddForeignKey("Accounts.Account", "StatusID", "Accounts.AccountStatus", "ID", cascadeDelete: true);
            this.AddForeignKey("System.Note", "Cart_ID", "Shopping.Cart", "ID");
            this.AddForeignKey("Shopping.CartItem", "ProductID", "Products.Product", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrderItem", "ProductID", "Products.Product", "ID");
            this.AddForeignKey("Quoting.QuoteItem", "StatusID", "Quoting.QuoteItemStatus", "ID");
            this.AddForeignKey("Ordering.SalesOrderItem", "StatusID", "Ordering.SalesOrderItemStatus", "ID");
            this.AddForeignKey("Purchasing.PurchaseOrder", "StatusID", "Purchasing.PurchaseOrderStatus", "ID");
            this.AddForeignKey("Shopping.Cart", "TypeID", "Shopping.CartType", "ID");
            this.DropColumn("Ordering.SalesOrderStatus", "EnumId");
            this.DropColumn("Ordering.SalesOrderItemStatus", "EnumId");
            this.RenameTable(name: "Ordering.SalesOrderInvoice", newName: "SalesOrderSalesInvoice");
            this.RenameTable(name: "Invoicing.InvoiceItem", newName: "SalesInvoiceItem");
            this.RenameTable(name: "Invoicing.InvoiceStatus", newName: "SalesInvoiceStatus");
            this.RenameTable(name: "Quoting.QuoteSalesOrder", newName: "SalesQuoteSalesOrder");
            this.MoveTable(name: "Ordering.SalesOrderSalesInvoice", newSchema: "Invoicing");
            this.RenameColumn(table: "Invoicing.SalesOrderSalesInvoice", name: "InvoiceID", newName: "SalesInvoiceID");
            this.RenameColumn(table: "Quoting.SalesQuoteSalesOrder", name: "QuoteID", newName: "SalesQuoteID");
            this.RenameIndex(table: "Invoicing.SalesOrderSalesInvoice", name: "IX_InvoiceID", newName: "IX_SalesInvoiceID");
            this.RenameIndex(table: "Quoting.SalesQuoteSalesOrder", name: "IX_QuoteID", newName: "IX_SalesQuoteID");
            this.AlterColumn("Categories.CategoryFile", "Caption", c => c.String(nullable: false, maxLength: 1000, unicode: false));
            this.AlterColumn("Quoting.SalesQuoteAttribute", "Value", c => c.String(unicode: false));
            this.AlterColumn("Quoting.SalesQuoteItemAttribute", "Value", c => c.String(unicode: false));
            this.CreateIndex("Accounts.AccountTerm", "Name");
            this.RenameColumn(table: "Geography.RegionAttribute", name: "Order", newName: "SortOrder");
            this.RenameColumn(table: "Ordering.SalesOrder", name: "OrderStatusKey", newName: "StatusKey");
            this.RenameColumn(table: "Shopping.Cart", name: "CartStatusID", newName: "StatusID");
            this.RenameColumn(table: "Invoicing.Invoice", name: "InvoiceStatusID", newName: "StatusID");
            this.RenameColumn(table: "Invoicing.SalesInvoiceItem", name: "UnitPrice", newName: "UnitCorePrice");
            this.RenameColumn(table: "Invoicing.SalesInvoiceItem", name: "SalePrice", newName: "UnitSoldPrice");
            this.RenameColumn(table: "Media.Library", name: "MediaTypeID", newName: "TypeID");
            this.RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "Price", newName: "UnitSoldPrice");
            this.RenameColumn(table: "Purchasing.PurchaseOrderItem", name: "EstimatedArival", newName: "EstimatedArrival");
            this.RenameColumn(table: "Ordering.SalesOrderItem", name: "UnitPrice", newName: "UnitCorePrice");
            this.RenameColumn(table: "Ordering.SalesOrderItem", name: "SalePrice", newName: "UnitSoldPrice");
            this.RenameColumn(table: "Quoting.Quote", name: "QuoteStatusID", newName: "StatusID");
            this.RenameColumn(table: "Quoting.QuoteItem", name: "UnitPrice", newName: "UnitCorePrice");
            this.RenameColumn(table: "Quoting.QuoteItem", name: "SalePrice", newName: "UnitSoldPrice");
            this.RenameColumn(table: "Discounts.QuoteItemDiscounts", name: "QuoteItemID", newName: "SalesQuoteItemID");
            this.RenameIndex(table: "Shopping.Cart", name: "IX_CartStatusID", newName: "IX_StatusID");
            this.RenameIndex(table: "Invoicing.Invoice", name: "IX_InvoiceStatusID", newName: "IX_StatusID");
            this.RenameIndex(table: "Media.Library", name: "IX_MediaTypeID", newName: "IX_TypeID");
            this.RenameIndex(table: "Quoting.Quote", name: "IX_QuoteStatusID", newName: "IX_StatusID");
            this.RenameIndex(table: "Discounts.QuoteItemDiscounts", name: "IX_QuoteItemID", newName: "IX_SalesQuoteItemID");
            this.RenameTable(name: "Quoting.QuoteItemStatus", newName: "SalesQuoteItemStatus");
            this.RenameTable(name: "Quoting.QuoteStatus", newName: "SalesQuoteStatus");
            this.RenameTable(name: "Invoicing.Invoice", newName: "SalesInvoice");
            this.AlterColumn("Ordering.SalesOrderAttribute", "Value", c => c.String(unicode: false));
            this.DropIndex("Products.ProductVariantAttribute", new[] { "CustomKey" });
            this.DropIndex("Products.ProductVariantAttribute", new[] { "UpdatedDate" });
            this.DropIndex("Products.ProductVariantAttribute", new[] { "Active" });
            this.DropForeignKey("Products.ProductVariantAttribute", "ProductVariantID", "Products.ProductVariant");
            this.Sql("\r\nIF (OBJECT_ID('[Products].[FK_Catalog.ProductVariantAttribute_Catalog.ProductVariant_ProductVariantID]', 'F') IS NOT NULL)\r\nBEGIN\r\n    ALTER TABLE [Products].[ProductVariantAttribute] DROP CONSTRAINT [FK_Catalog.ProductVariantAttribute_Catalog.ProductVariant_ProductVariantID]\r\nEND\r\nIF (OBJECT_ID('[Products].[FK_Catalog.ProductVariant_Catalog.Product_ProductID]', 'F') IS NOT NULL)\r\nBEGIN\r\n    ALTER TABLE [Products].[ProductVariant] DROP CONSTRAINT [FK_Catalog.ProductVariant_Catalog.Product_ProductID]\r\nEND\r\nIF (OBJECT_ID('[Products].[FK_Catalog.ProductVariant_Catalog.ProductImage_ProductImageID]', 'F') IS NOT NULL)\r\nBEGIN\r\n    ALTER TABLE [Products].[ProductVariant] DROP CONSTRAINT [FK_Catalog.ProductVariant_Catalog.ProductImage_ProductImageID]\r\nEND\r\nIF (OBJECT_ID('[Products].[FK_Catalog.ProductVariant_Media.File_ProductImageID]', 'F') IS NOT NULL)\r\nBEGIN\r\n    ALTER TABLE [Products].[ProductVariant] DROP CONSTRAINT [FK_Catalog.ProductVariant_Media.File_ProductImageID]\r\nEND\r\nIF (OBJECT_ID('[Purchasing].[FK_Purchasing.PurchaseOrderItem_Catalog.ProductVariant_ProductVariantID]', 'F') IS NOT NULL)\r\nBEGIN\r\n    ALTER TABLE [Purchasing].[PurchaseOrderItem] DROP CONSTRAINT [FK_Purchasing.PurchaseOrderItem_Catalog.ProductVariant_ProductVariantID]\r\nEND\r\n");
            this.DropTable("Products.ProductVariantAttribute");
            this.DropForeignKey("Products.ProductVariant", "ProductID", "Products.Product");
            this.DropForeignKey("Products.ProductVariant", "ProductImageID", "Products.ProductImage");
            this.DropForeignKey("Products.ProductVariant", "ProductImageID", "Media.File");
            this.DropForeignKey("Purchasing.PurchaseOrderItem", "ProductVariantID", "Products.ProductVariant");
            this.DropIndex("Products.ProductVariant", new[] { "CustomKey" });
            this.DropIndex("Products.ProductVariant", new[] { "UpdatedDate" });
            this.DropIndex("Products.ProductVariant", new[] { "Active" });
            this.DropIndex("Products.ProductVariant", new[] { "Name" });
            this.DropTable("Products.ProductVariant");
        }
    }
}
