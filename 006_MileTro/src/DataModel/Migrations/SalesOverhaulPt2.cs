namespace MileTro.DataModel.Migrations
{
	using System;
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;

	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class SalesOverhaulPt2 : DbMigration, IMigrationMetadata
	{
		/// <summary>
		/// The resource manager.
		/// </summary>
		private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(SalesOverhaulPt2));

		/// <summary>
		/// Resource string meta data.
		/// </summary>
		string IMigrationMetadata.Id => "201602260417441_SalesOverhaulPt2";

		/// <summary>
		/// Resource string meta data.
		/// </summary>
		string IMigrationMetadata.Source => null;

		/// <summary>
		/// Resource string meta data.
		/// </summary>
		string IMigrationMetadata.Target => Resources.GetString("Target");

		/// <summary>
		/// Tables to build.
		/// </summary>
		public override void Up()
		{
			RenameColumn("Products.ProductAssociation", "ProductAssociationTypeID", "TypeID");
			RenameIndex("Products.ProductAssociation", "IX_ProductAssociationTypeID", "IX_TypeID");
			RenameTable("Quoting.Quote", "SalesQuote");
			RenameTable("Quoting.QuoteItem", "SalesQuoteItem");
			DropColumn("Purchasing.PurchaseOrderItem", "ProductVariantID");
			AddColumn("Purchasing.PurchaseOrderItem", "VendorProductID", c => c.Int());
			AddColumn("Products.ProductInventoryLocationSection", "QuantityBroken", c => c.Int());
			CreateIndex("Purchasing.PurchaseOrderItem", "VendorProductID");
			AddForeignKey("Purchasing.PurchaseOrderItem", "VendorProductID", "Vendors.VendorProduct", "ID");
			CreateTable(
				"Products.ProductCategoryAttribute",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						MasterID = c.Int(),
						AttributeValueID = c.Int(nullable: false),
						CreatedByID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.ID)
				.ForeignKey("Attributes.AttributeValue", t => t.AttributeValueID, cascadeDelete: true)
				.ForeignKey("Products.ProductCategory", t => t.MasterID, cascadeDelete: true)
				.Index(t => t.CustomKey)
				.Index(t => t.UpdatedDate)
				.Index(t => t.Active)
				.Index(t => t.AttributeValueID)
				.Index(t => t.MasterID);
			
			AddColumn("Ordering.SalesOrder", "ParentID", c => c.Int());
			CreateIndex("Ordering.SalesOrder", "ParentID");
			AddForeignKey("Ordering.SalesOrder", "ParentID", "Ordering.SalesOrder", "ID");
			DropForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact");
			DropIndex("Shopping.Cart", new[] { "BillingContactID" });
			AlterColumn("Shopping.Cart", "BillingContactID", c => c.Int());
			CreateIndex("Shopping.Cart", "BillingContactID");
			AddForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact", "ID");
			AddColumn("Shopping.CartItem", "VendorProductID", c => c.Int());
			AddColumn("Invoicing.SalesInvoiceItem", "VendorProductID", c => c.Int());
			AddColumn("Ordering.SalesOrderItem", "VendorProductID", c => c.Int());
			AddColumn("Quoting.SalesQuoteItem", "VendorProductID", c => c.Int());
			CreateIndex("Shopping.CartItem", "VendorProductID");
			CreateIndex("Invoicing.SalesInvoiceItem", "VendorProductID");
			CreateIndex("Ordering.SalesOrderItem", "VendorProductID");
			CreateIndex("Quoting.SalesQuoteItem", "VendorProductID");
			AddForeignKey("Ordering.SalesOrderItem", "VendorProductID", "Vendors.VendorProduct", "ID");
			AddForeignKey("Invoicing.SalesInvoiceItem", "VendorProductID", "Vendors.VendorProduct", "ID");
			AddForeignKey("Quoting.SalesQuoteItem", "VendorProductID", "Vendors.VendorProduct", "ID");
			AddForeignKey("Shopping.CartItem", "VendorProductID", "Vendors.VendorProduct", "ID");
			DropForeignKey("Catalog.CompanyProduct", "CompanyId", "Companies.Company");
			DropForeignKey("Catalog.CompanyProduct", "ProductId", "Catalog.Product");
			DropForeignKey("Catalog.CompanyProduct", "ProductId", "Products.Product");
			DropForeignKey("Catalog.CompanyProductAttribute", "AttributeValueID", "Catalog.AttributeValue");
			DropForeignKey("Catalog.CompanyProductAttribute", "AttributeValueID", "Attributes.AttributeValue");
			DropForeignKey("Catalog.CompanyProductAttribute", "MasterID", "Catalog.CompanyProduct");
			MoveTable(name: "Catalog.CompanyProduct", newSchema: "Companies");
			MoveTable(name: "Catalog.CompanyProductAttribute", newSchema: "Companies");
			AddForeignKey("Companies.CompanyProductAttribute", "MasterID", "Companies.CompanyProduct");
			AddForeignKey("Companies.CompanyProductAttribute", "AttributeValueID", "Attributes.AttributeValue");
			AddForeignKey("Companies.CompanyProduct", "ProductId", "Products.Product");
			AddForeignKey("Companies.CompanyProduct", "CompanyId", "Companies.Company");
			DropForeignKey("Messaging.Message", "CategoryID", "Categories.Category");
			DropForeignKey("Messaging.MessageRecipient", "MessageID", "Messaging.Message");
			DropForeignKey("Messaging.Message", "ParentID", "Messaging.Message");
			DropForeignKey("Quoting.QuoteRequest", "RecipientAccountID", "Accounts.Account");
			DropForeignKey("Quoting.QuoteRequest", "SenderContactID", "Contacts.Contact");
			DropForeignKey("System.TemplateProperty", "TemplateID", "System.Template");
			DropForeignKey("System.Template", "TemplatePropertyID", "System.TemplateData");
			DropIndex("System.Note", new[] { "Cart_ID" });
			DropIndex("System.Note", new[] { "CartID" });
			DropIndex("Messaging.Message", new[] { "CustomKey" });
			DropIndex("Messaging.Message", new[] { "UpdatedDate" });
			DropIndex("Messaging.Message", new[] { "Active" });
			DropIndex("Messaging.Message", new[] { "CategoryID" });
			DropIndex("Messaging.Message", new[] { "ParentID" });
			DropIndex("Messaging.MessageRecipient", new[] { "CustomKey" });
			DropIndex("Messaging.MessageRecipient", new[] { "UpdatedDate" });
			DropIndex("Messaging.MessageRecipient", new[] { "Active" });
			DropIndex("Messaging.MessageRecipient", new[] { "MessageID" });
			DropIndex("Quoting.QuoteRequest", new[] { "CustomKey" });
			DropIndex("Quoting.QuoteRequest", new[] { "UpdatedDate" });
			DropIndex("Quoting.QuoteRequest", new[] { "Active" });
			DropIndex("Quoting.QuoteRequest", new[] { "Name" });
			DropIndex("Quoting.QuoteRequest", new[] { "Phone" });
			DropIndex("Quoting.QuoteRequest", new[] { "Fax" });
			DropIndex("Quoting.QuoteRequest", new[] { "Email" });
			DropIndex("Quoting.QuoteRequest", new[] { "RecipientAccountID" });
			DropIndex("Quoting.QuoteRequest", new[] { "SenderContactID" });
			DropIndex("System.Template", new[] { "CustomKey" });
			DropIndex("System.Template", new[] { "UpdatedDate" });
			DropIndex("System.Template", new[] { "Active" });
			DropIndex("System.TemplateData", new[] { "TemplatePropertyID" });
			DropIndex("System.TemplateData", new[] { "CustomKey" });
			DropIndex("System.TemplateData", new[] { "UpdatedDate" });
			DropIndex("System.TemplateData", new[] { "Active" });
			DropIndex("System.TemplateProperty", new[] { "CustomKey" });
			DropIndex("System.TemplateProperty", new[] { "UpdatedDate" });
			DropIndex("System.TemplateProperty", new[] { "Active" });
			DropIndex("System.TemplateProperty", new[] { "Name" });
			DropIndex("System.TemplateProperty", new[] { "TemplateID" });
			DropColumn("System.Note", "CartID");
			RenameColumn(table: "System.Note", name: "Cart_ID", newName: "CartID");
			RenameColumn(table: "System.Note", name: "InvoiceID", newName: "SalesInvoiceID");
			RenameColumn(table: "System.Note", name: "QuoteID", newName: "SalesQuoteID");
			RenameColumn(table: "Categories.CategoryImage", name: "MediaLibraryID", newName: "LibraryID");
			RenameColumn(table: "Companies.CompanyImage", name: "MediaLibraryID", newName: "LibraryID");
			RenameColumn(table: "Discounts.PurchaseOrderDiscounts", name: "PurchaseOrderID", newName: "MasterID");
			RenameColumn(table: "Discounts.PurchaseOrderItemDiscounts", name: "PurchaseOrderItemID", newName: "MasterID");
			RenameColumn(table: "Discounts.SalesInvoiceDiscounts", name: "InvoiceID", newName: "MasterID");
			RenameColumn(table: "Discounts.SalesInvoiceItemDiscounts", name: "InvoiceItemID", newName: "MasterID");
			RenameColumn(table: "Discounts.SalesOrderDiscounts", name: "SalesOrderID", newName: "MasterID");
			RenameColumn(table: "Discounts.SalesOrderItemDiscounts", name: "SalesOrderItemID", newName: "MasterID");
			RenameColumn(table: "Discounts.SalesQuoteDiscounts", name: "SalesQuoteID", newName: "MasterID");
			RenameColumn(table: "Discounts.QuoteItemDiscounts", name: "SalesQuoteItemID", newName: "MasterID");
			RenameColumn(table: "Media.Image", name: "FullImageFileID", newName: "FullFileID");
			RenameColumn(table: "Media.Image", name: "ThumbImageFileID", newName: "ThumbFileID");
			RenameColumn(table: "Media.Video", name: "VideoFileID", newName: "FileID");
			RenameColumn(table: "Purchasing.PurchaseOrder", name: "ShipToID", newName: "AccountID");
			RenameColumn(table: "Purchasing.PurchaseOrder", name: "TermsID", newName: "VendorTermID");
			RenameColumn(table: "Shipping.CarrierInvoice", name: "CarrierID", newName: "ShipCarrierID");
			RenameColumn(table: "Shipping.CarrierOrigin", name: "CarrierID", newName: "ShipCarrierID");
			RenameColumn(table: "Shipping.Shipment", name: "ShippingCarrierID", newName: "ShipCarrierID");
			RenameColumn(table: "Shipping.Shipment", name: "ShippingCarrierMethodID", newName: "ShipCarrierMethodID");
			RenameColumn(table: "Shipping.Shipment", name: "ShippingStatusID", newName: "StatusID");
			RenameColumn(table: "Shipping.Shipment", name: "ShippingTypeID", newName: "TypeID");
			RenameColumn(table: "Vendors.Vendor", name: "VendorsShipViaID", newName: "ShipViaID");
			RenameIndex(table: "Categories.CategoryImage", name: "IX_MediaLibraryID", newName: "IX_LibraryID");
			RenameIndex(table: "Companies.CompanyImage", name: "IX_MediaLibraryID", newName: "IX_LibraryID");
			RenameIndex(table: "Discounts.PurchaseOrderItemDiscounts", name: "IX_PurchaseOrderItemID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.PurchaseOrderDiscounts", name: "IX_PurchaseOrderID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.SalesInvoiceDiscounts", name: "IX_InvoiceID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.SalesInvoiceItemDiscounts", name: "IX_InvoiceItemID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.SalesOrderDiscounts", name: "IX_SalesOrderID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.SalesOrderItemDiscounts", name: "IX_SalesOrderItemID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.SalesQuoteDiscounts", name: "IX_SalesQuoteID", newName: "IX_MasterID");
			RenameIndex(table: "Discounts.QuoteItemDiscounts", name: "IX_SalesQuoteItemID", newName: "IX_MasterID");
			RenameIndex(table: "Media.Image", name: "IX_FullImageFileID", newName: "IX_FullFileID");
			RenameIndex(table: "Media.Image", name: "IX_ThumbImageFileID", newName: "IX_ThumbFileID");
			RenameIndex(table: "Media.Video", name: "IX_VideoFileID", newName: "IX_FileID");
			RenameIndex(table: "Purchasing.PurchaseOrder", name: "IX_ShipToID", newName: "IX_AccountID");
			RenameIndex(table: "Purchasing.PurchaseOrder", name: "IX_TermsID", newName: "IX_VendorTermID");
			RenameIndex(table: "Shipping.CarrierInvoice", name: "IX_CarrierID", newName: "IX_ShipCarrierID");
			RenameIndex(table: "Shipping.CarrierOrigin", name: "IX_CarrierID", newName: "IX_ShipCarrierID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShippingCarrierID", newName: "IX_ShipCarrierID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShippingCarrierMethodID", newName: "IX_ShipCarrierMethodID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShippingStatusID", newName: "IX_StatusID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShippingTypeID", newName: "IX_TypeID");
			RenameIndex(table: "System.Note", name: "IX_InvoiceID", newName: "IX_SalesInvoiceID");
			RenameIndex(table: "System.Note", name: "IX_QuoteID", newName: "IX_SalesQuoteID");
			RenameIndex(table: "Vendors.Vendor", name: "IX_VendorsShipViaID", newName: "IX_ShipViaID");
			CreateTable(
				"Messaging.EmailStatus",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Name = c.String(maxLength: 256),
						Description = c.String(),
					})
				.PrimaryKey(t => t.ID)
				.Index(t => t.CustomKey)
				.Index(t => t.UpdatedDate)
				.Index(t => t.Active)
				.Index(t => t.Name);
			
			CreateTable(
				"Messaging.EmailType",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Name = c.String(maxLength: 256),
						Description = c.String(),
					})
				.PrimaryKey(t => t.ID)
				.Index(t => t.CustomKey)
				.Index(t => t.UpdatedDate)
				.Index(t => t.Active)
				.Index(t => t.Name);
			
			AddColumn("Shopping.CartItem", "UserID", c => c.Int());
			AddColumn("Invoicing.SalesInvoiceItem", "UserID", c => c.Int());
			AddColumn("Purchasing.PurchaseOrderItem", "UserID", c => c.Int());
			AddColumn("Ordering.SalesOrderItem", "UserID", c => c.Int());
			AddColumn("Quoting.SalesQuoteItem", "UserID", c => c.Int());
			AddColumn("Messaging.EmailQueue", "StatusID", c => c.Int(nullable: false));
			AddColumn("Messaging.EmailQueue", "TypeID", c => c.Int(nullable: false));
			AddColumn("Messaging.EmailQueue", "EmailTemplateID", c => c.Int());
			AddColumn("Messaging.EmailTemplate", "Description", c => c.String());
			AlterColumn("Messaging.EmailTemplate", "Name", c => c.String(maxLength: 256));
			CreateIndex("Shopping.CartItem", "UserID");
			CreateIndex("Quoting.SalesQuoteItem", "UserID");
			CreateIndex("Purchasing.PurchaseOrderItem", "UserID");
			CreateIndex("Ordering.SalesOrderItem", "UserID");
			CreateIndex("Invoicing.SalesInvoiceItem", "UserID");
			CreateIndex("Messaging.EmailQueue", "StatusID");
			CreateIndex("Messaging.EmailQueue", "TypeID");
			CreateIndex("Messaging.EmailQueue", "EmailTemplateID");
			CreateIndex("Messaging.EmailTemplate", "Name");
			AddForeignKey("Purchasing.PurchaseOrderItem", "UserID", "Contacts.User", "ID");
			AddForeignKey("Ordering.SalesOrderItem", "UserID", "Contacts.User", "ID");
			AddForeignKey("Quoting.SalesQuoteItem", "UserID", "Contacts.User", "ID");
			AddForeignKey("Shopping.CartItem", "UserID", "Contacts.User", "ID");
			AddForeignKey("Invoicing.SalesInvoiceItem", "UserID", "Contacts.User", "ID");
			AddForeignKey("Messaging.EmailQueue", "EmailTemplateID", "Messaging.EmailTemplate", "ID");
			AddForeignKey("Messaging.EmailQueue", "StatusID", "Messaging.EmailStatus", "ID", cascadeDelete: true);
			AddForeignKey("Messaging.EmailQueue", "TypeID", "Messaging.EmailType", "ID", cascadeDelete: true);
			DropColumn("Messaging.EmailQueue", "Status");
			DropTable("Messaging.Message");
			DropTable("Messaging.MessageRecipient");
			DropTable("Quoting.QuoteRequest");
			DropTable("System.Template");
			DropTable("System.TemplateData");
			DropTable("System.TemplateProperty");
		}
		
		/// <summary>
		/// Tables to destroy.
		/// </summary>
		public override void Down()
		{
			CreateTable(
				"System.Template",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Name = c.String(nullable: false, maxLength: 100),
						Comments = c.String(maxLength: 1000),
					})
				.PrimaryKey(t => t.ID);
			
			CreateTable(
				"System.TemplateProperty",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Name = c.String(maxLength: 256),
						TypeCD = c.String(),
						TemplateID = c.Int(nullable: false),
						Required = c.Boolean(nullable: false),
						CreatedByID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.ID);
			
			CreateTable(
				"System.TemplateData",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						TemplatePropertyID = c.Int(nullable: false),
						TypeCD = c.String(),
						CreatedByID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.ID);
			
			CreateTable(
				"Quoting.QuoteRequest",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Name = c.String(maxLength: 256),
						Description = c.String(),
						Phone = c.String(maxLength: 64),
						Fax = c.String(maxLength: 64),
						Email = c.String(maxLength: 256),
						Address1 = c.String(maxLength: 200),
						Address2 = c.String(maxLength: 200),
						Comment = c.String(maxLength: 512),
						QuantityNeeded = c.Int(),
						AssignedID = c.Int(),
						NeedsBy = c.DateTime(storeType: "smalldatetime"),
						RecipientAccountID = c.Int(),
						SenderContactID = c.Int(),
					})
				.PrimaryKey(t => t.ID);
			
			CreateTable(
				"Messaging.MessageRecipient",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Read = c.Boolean(nullable: false),
						MessageID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.ID);
			
			CreateTable(
				"Messaging.Message",
				c => new
					{
						ID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128),
						UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CreatedDate = c.DateTime(storeType: "smalldatetime"),
						Active = c.Boolean(nullable: false),
						Title = c.String(nullable: false),
						Body = c.String(nullable: false),
						SentDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
						CategoryID = c.Int(nullable: false),
						ParentID = c.Int(),
						CreatedByID = c.Int(),
					})
				.PrimaryKey(t => t.ID);
			
			AddColumn("Messaging.EmailQueue", "Status", c => c.Int(nullable: false));
			DropForeignKey("Messaging.EmailQueue", "TypeID", "Messaging.EmailType");
			DropForeignKey("Messaging.EmailQueue", "StatusID", "Messaging.EmailStatus");
			DropForeignKey("Messaging.EmailQueue", "EmailTemplateID", "Messaging.EmailTemplate");
			DropForeignKey("Invoicing.SalesInvoiceItem", "UserID", "Contacts.User");
			DropForeignKey("Shopping.CartItem", "UserID", "Contacts.User");
			DropForeignKey("Quoting.SalesQuoteItem", "UserID", "Contacts.User");
			DropForeignKey("Ordering.SalesOrderItem", "UserID", "Contacts.User");
			DropForeignKey("Purchasing.PurchaseOrderItem", "UserID", "Contacts.User");
			DropIndex("Messaging.EmailType", new[] { "Name" });
			DropIndex("Messaging.EmailType", new[] { "Active" });
			DropIndex("Messaging.EmailType", new[] { "UpdatedDate" });
			DropIndex("Messaging.EmailType", new[] { "CustomKey" });
			DropIndex("Messaging.EmailStatus", new[] { "Name" });
			DropIndex("Messaging.EmailStatus", new[] { "Active" });
			DropIndex("Messaging.EmailStatus", new[] { "UpdatedDate" });
			DropIndex("Messaging.EmailStatus", new[] { "CustomKey" });
			DropIndex("Messaging.EmailTemplate", new[] { "Name" });
			DropIndex("Messaging.EmailQueue", new[] { "EmailTemplateID" });
			DropIndex("Messaging.EmailQueue", new[] { "TypeID" });
			DropIndex("Messaging.EmailQueue", new[] { "StatusID" });
			DropIndex("Invoicing.SalesInvoiceItem", new[] { "UserID" });
			DropIndex("Ordering.SalesOrderItem", new[] { "UserID" });
			DropIndex("Purchasing.PurchaseOrderItem", new[] { "UserID" });
			DropIndex("Quoting.SalesQuoteItem", new[] { "UserID" });
			DropIndex("Shopping.CartItem", new[] { "UserID" });
			AlterColumn("Messaging.EmailTemplate", "Name", c => c.String(nullable: false, maxLength: 200));
			DropColumn("Messaging.EmailTemplate", "Description");
			DropColumn("Messaging.EmailQueue", "EmailTemplateID");
			DropColumn("Messaging.EmailQueue", "TypeID");
			DropColumn("Messaging.EmailQueue", "StatusID");
			DropColumn("Quoting.SalesQuoteItem", "UserID");
			DropColumn("Ordering.SalesOrderItem", "UserID");
			DropColumn("Purchasing.PurchaseOrderItem", "UserID");
			DropColumn("Invoicing.SalesInvoiceItem", "UserID");
			DropColumn("Shopping.CartItem", "UserID");
			DropTable("Messaging.EmailType");
			DropTable("Messaging.EmailStatus");
			RenameIndex(table: "Discounts.SalesOrderDiscounts", name: "IX_MasterID", newName: "IX_SalesOrderID");
			RenameIndex(table: "Discounts.SalesInvoiceItemDiscounts", name: "IX_MasterID", newName: "IX_InvoiceItemID");
			RenameIndex(table: "Discounts.PurchaseOrderDiscounts", name: "IX_MasterID", newName: "IX_PurchaseOrderID");
			RenameIndex(table: "Shipping.CarrierOrigin", name: "IX_ShipCarrierID", newName: "IX_CarrierID");
			RenameIndex(table: "Shipping.CarrierInvoice", name: "IX_ShipCarrierID", newName: "IX_CarrierID");
			RenameIndex(table: "Discounts.SalesOrderItemDiscounts", name: "IX_MasterID", newName: "IX_SalesOrderItemID");
			RenameIndex(table: "Discounts.PurchaseOrderItemDiscounts", name: "IX_MasterID", newName: "IX_PurchaseOrderItemID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_TypeID", newName: "IX_ShippingTypeID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_StatusID", newName: "IX_ShippingStatusID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShipCarrierMethodID", newName: "IX_ShippingCarrierMethodID");
			RenameIndex(table: "Shipping.Shipment", name: "IX_ShipCarrierID", newName: "IX_ShippingCarrierID");
			RenameIndex(table: "Vendors.Vendor", name: "IX_ShipViaID", newName: "IX_VendorsShipViaID");
			RenameIndex(table: "Media.Video", name: "IX_FileID", newName: "IX_VideoFileID");
			RenameIndex(table: "Media.Image", name: "IX_ThumbFileID", newName: "IX_ThumbImageFileID");
			RenameIndex(table: "Media.Image", name: "IX_FullFileID", newName: "IX_FullImageFileID");
			RenameIndex(table: "Companies.CompanyImage", name: "IX_LibraryID", newName: "IX_MediaLibraryID");
			RenameIndex(table: "Categories.CategoryImage", name: "IX_LibraryID", newName: "IX_MediaLibraryID");
			RenameIndex(table: "Discounts.QuoteItemDiscounts", name: "IX_MasterID", newName: "IX_SalesQuoteItemID");
			RenameIndex(table: "Discounts.SalesQuoteDiscounts", name: "IX_MasterID", newName: "IX_SalesQuoteID");
			RenameIndex(table: "System.Note", name: "IX_SalesQuoteID", newName: "IX_QuoteID");
			RenameIndex(table: "System.Note", name: "IX_SalesInvoiceID", newName: "IX_InvoiceID");
			RenameIndex(table: "Discounts.SalesInvoiceDiscounts", name: "IX_MasterID", newName: "IX_InvoiceID");
			RenameIndex(table: "Purchasing.PurchaseOrder", name: "IX_VendorTermID", newName: "IX_TermsID");
			RenameIndex(table: "Purchasing.PurchaseOrder", name: "IX_AccountID", newName: "IX_ShipToID");
			RenameColumn(table: "Shipping.Shipment", name: "TypeID", newName: "ShippingTypeID");
			RenameColumn(table: "Shipping.Shipment", name: "StatusID", newName: "ShippingStatusID");
			RenameColumn(table: "Discounts.QuoteItemDiscounts", name: "MasterID", newName: "SalesQuoteItemID");
			RenameColumn(table: "System.Note", name: "SalesQuoteID", newName: "QuoteID");
			RenameColumn(table: "Discounts.SalesQuoteDiscounts", name: "MasterID", newName: "SalesQuoteID");
			RenameColumn(table: "Shipping.CarrierOrigin", name: "ShipCarrierID", newName: "CarrierID");
			RenameColumn(table: "Shipping.CarrierInvoice", name: "ShipCarrierID", newName: "CarrierID");
			RenameColumn(table: "Discounts.SalesOrderItemDiscounts", name: "MasterID", newName: "SalesOrderItemID");
			RenameColumn(table: "Discounts.PurchaseOrderItemDiscounts", name: "MasterID", newName: "PurchaseOrderItemID");
			RenameColumn(table: "Shipping.Shipment", name: "ShipCarrierMethodID", newName: "ShippingCarrierMethodID");
			RenameColumn(table: "Shipping.Shipment", name: "ShipCarrierID", newName: "ShippingCarrierID");
			RenameColumn(table: "Vendors.Vendor", name: "ShipViaID", newName: "VendorsShipViaID");
			RenameColumn(table: "Companies.CompanyImage", name: "LibraryID", newName: "MediaLibraryID");
			RenameColumn(table: "Categories.CategoryImage", name: "LibraryID", newName: "MediaLibraryID");
			RenameColumn(table: "Media.Video", name: "FileID", newName: "VideoFileID");
			RenameColumn(table: "Media.Image", name: "ThumbFileID", newName: "ThumbImageFileID");
			RenameColumn(table: "Media.Image", name: "FullFileID", newName: "FullImageFileID");
			RenameColumn(table: "Discounts.SalesInvoiceItemDiscounts", name: "MasterID", newName: "InvoiceItemID");
			RenameColumn(table: "System.Note", name: "SalesInvoiceID", newName: "InvoiceID");
			RenameColumn(table: "Discounts.SalesInvoiceDiscounts", name: "MasterID", newName: "InvoiceID");
			RenameColumn(table: "System.Note", name: "CartID", newName: "Cart_ID");
			RenameColumn(table: "Purchasing.PurchaseOrder", name: "VendorTermID", newName: "TermsID");
			RenameColumn(table: "Discounts.PurchaseOrderDiscounts", name: "MasterID", newName: "PurchaseOrderID");
			RenameColumn(table: "Discounts.SalesOrderDiscounts", name: "MasterID", newName: "SalesOrderID");
			RenameColumn(table: "Purchasing.PurchaseOrder", name: "AccountID", newName: "ShipToID");
			AddColumn("System.Note", "CartID", c => c.Int());
			CreateIndex("System.Template", "Active");
			CreateIndex("System.Template", "UpdatedDate");
			CreateIndex("System.Template", "CustomKey");
			CreateIndex("System.TemplateProperty", "TemplateID");
			CreateIndex("System.TemplateProperty", "Name");
			CreateIndex("System.TemplateProperty", "Active");
			CreateIndex("System.TemplateProperty", "UpdatedDate");
			CreateIndex("System.TemplateProperty", "CustomKey");
			CreateIndex("System.TemplateData", "TemplatePropertyID");
			CreateIndex("System.TemplateData", "Active");
			CreateIndex("System.TemplateData", "UpdatedDate");
			CreateIndex("System.TemplateData", "CustomKey");
			CreateIndex("Quoting.QuoteRequest", "SenderContactID");
			CreateIndex("Quoting.QuoteRequest", "RecipientAccountID");
			CreateIndex("Quoting.QuoteRequest", "Email");
			CreateIndex("Quoting.QuoteRequest", "Fax");
			CreateIndex("Quoting.QuoteRequest", "Phone");
			CreateIndex("Quoting.QuoteRequest", "Name");
			CreateIndex("Quoting.QuoteRequest", "Active");
			CreateIndex("Quoting.QuoteRequest", "UpdatedDate");
			CreateIndex("Quoting.QuoteRequest", "CustomKey");
			CreateIndex("Messaging.MessageRecipient", "MessageID");
			CreateIndex("Messaging.MessageRecipient", "Active");
			CreateIndex("Messaging.MessageRecipient", "UpdatedDate");
			CreateIndex("Messaging.MessageRecipient", "CustomKey");
			CreateIndex("Messaging.Message", "ParentID");
			CreateIndex("Messaging.Message", "CategoryID");
			CreateIndex("Messaging.Message", "Active");
			CreateIndex("Messaging.Message", "UpdatedDate");
			CreateIndex("Messaging.Message", "CustomKey");
			CreateIndex("System.Note", "Cart_ID");
			AddForeignKey("System.TemplateData", "TemplatePropertyID", "System.TemplateProperty", "ID", cascadeDelete: true);
			AddForeignKey("System.TemplateProperty", "TemplateID", "System.Template", "ID", cascadeDelete: true);
			AddForeignKey("Quoting.QuoteRequest", "SenderContactID", "Contacts.Contact", "ID");
			AddForeignKey("Quoting.QuoteRequest", "RecipientAccountID", "Accounts.Account", "ID");
			AddForeignKey("Messaging.Message", "ParentID", "Messaging.Message", "ID");
			AddForeignKey("Messaging.MessageRecipient", "MessageID", "Messaging.Message", "ID", cascadeDelete: true);
			AddForeignKey("Messaging.Message", "CategoryID", "Categories.Category", "ID");
			DropForeignKey("Companies.CompanyProductAttribute", "MasterID", "Companies.CompanyProduct");
			DropForeignKey("Companies.CompanyProductAttribute", "AttributeValueID", "Attributes.AttributeValue");
			DropForeignKey("Companies.CompanyProduct", "ProductId", "Products.Product");
			DropForeignKey("Companies.CompanyProduct", "CompanyId", "Companies.Company");
			MoveTable(name: "Companies.CompanyProduct", newSchema: "Catalog");
			MoveTable(name: "Companies.CompanyProductAttribute", newSchema: "Catalog");
			AddForeignKey("Catalog.CompanyProduct", "CompanyId", "Companies.Company");
			AddForeignKey("Catalog.CompanyProduct", "ProductId", "Products.Product");
			AddForeignKey("Catalog.CompanyProductAttribute", "AttributeValueID", "Attributes.AttributeValue");
			AddForeignKey("Catalog.CompanyProductAttribute", "MasterID", "Catalog.CompanyProduct");
			DropForeignKey("Shopping.CartItem", "VendorProductID", "Vendors.VendorProduct");
			DropForeignKey("Quoting.SalesQuoteItem", "VendorProductID", "Vendors.VendorProduct");
			DropForeignKey("Invoicing.SalesInvoiceItem", "VendorProductID", "Vendors.VendorProduct");
			DropForeignKey("Ordering.SalesOrderItem", "VendorProductID", "Vendors.VendorProduct");
			DropIndex("Quoting.SalesQuoteItem", new[] { "VendorProductID" });
			DropIndex("Ordering.SalesOrderItem", new[] { "VendorProductID" });
			DropIndex("Invoicing.SalesInvoiceItem", new[] { "VendorProductID" });
			DropIndex("Shopping.CartItem", new[] { "VendorProductID" });
			DropColumn("Quoting.SalesQuoteItem", "VendorProductID");
			DropColumn("Ordering.SalesOrderItem", "VendorProductID");
			DropColumn("Invoicing.SalesInvoiceItem", "VendorProductID");
			DropColumn("Shopping.CartItem", "VendorProductID");
			DropForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact");
			DropIndex("Shopping.Cart", new[] { "BillingContactID" });
			Sql("UPDATE Shopping.Cart SET BillingContactID = (SELECT TOP 1 ID FROM Contacts.Contact) WHERE BillingContactID IS NULL");
			AlterColumn("Shopping.Cart", "BillingContactID", c => c.Int(nullable: false));
			CreateIndex("Shopping.Cart", "BillingContactID");
			AddForeignKey("Shopping.Cart", "BillingContactID", "Contacts.Contact", "ID", cascadeDelete: true);
			DropForeignKey("Ordering.SalesOrder", "ParentID", "Ordering.SalesOrder");
			DropIndex("Ordering.SalesOrder", new[] { "ParentID" });
			DropColumn("Ordering.SalesOrder", "ParentID");
			DropForeignKey("Products.ProductCategoryAttribute", "MasterID", "Products.ProductCategory");
			DropForeignKey("Products.ProductCategoryAttribute", "AttributeValueID", "Attributes.AttributeValue");
			DropIndex("Products.ProductCategoryAttribute", new[] { "MasterID" });
			DropIndex("Products.ProductCategoryAttribute", new[] { "AttributeValueID" });
			DropIndex("Products.ProductCategoryAttribute", new[] { "Active" });
			DropIndex("Products.ProductCategoryAttribute", new[] { "UpdatedDate" });
			DropIndex("Products.ProductCategoryAttribute", new[] { "CustomKey" });
			DropTable("Products.ProductCategoryAttribute");
			DropForeignKey("Purchasing.PurchaseOrderItem", "VendorProductID", "Vendors.VendorProduct");
			DropIndex("Purchasing.PurchaseOrderItem", new[] { "VendorProductID" });
			DropColumn("Products.ProductInventoryLocationSection", "QuantityBroken");
			DropColumn("Purchasing.PurchaseOrderItem", "VendorProductID");
			AddColumn("Purchasing.PurchaseOrderItem", "ProductVariantID", c => c.Int());
			RenameTable(name: "Quoting.SalesQuoteItem", newName: "QuoteItem");
			RenameTable(name: "Quoting.SalesQuote", newName: "Quote");
			RenameIndex(table: "Products.ProductAssociation", name: "IX_TypeID", newName: "IX_ProductAssociationTypeID");
			RenameColumn(table: "Products.ProductAssociation", name: "TypeID", newName: "ProductAssociationTypeID");
		}
	}
}
