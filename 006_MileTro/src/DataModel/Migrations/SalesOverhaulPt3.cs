namespace MileTro.DataModel.Migrations
{
	using System;
	using System.Data.Entity.Migrations;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
	public partial class SalesOverhaulPt3 : DbMigration
	{
		public override void Up()
		{
			this.DropForeignKey("Attributes.AttributeType", "CategoryTypeID", "Categories.CategoryType");
			this.DropForeignKey("Attributes.AttributeType", "ProductTypeID", "Products.ProductType");
			this.DropForeignKey("Geography.RegionAttribute", "AttributeID", "Attributes.GeneralAttribute");
			this.DropForeignKey("Geography.RegionAttribute", "MasterID", "Geography.Region");
			this.DropForeignKey("Geography.InterRegion", "AttributeID", "Geography.RegionAttribute");
			this.DropForeignKey("Products.ProductAttributeSynonym", "ProductAttributeID", "Products.ProductAttribute");
			this.DropForeignKey("Products.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym");
			this.DropForeignKey("Categories.CategoryAttributeFilter", "AttributeID", "Attributes.GeneralAttribute");
			this.DropForeignKey("Categories.CategoryAttributeFilter", "CategoryID", "Categories.Category");
			this.DropForeignKey("Categories.CategoryMask", "CategoryID", "Categories.Category");
			this.DropForeignKey("Categories.CategoryMaskHash", "AttributeID", "Attributes.GeneralAttribute");
			this.DropForeignKey("Categories.CategoryMaskHash", "CategoryMaskID", "Categories.CategoryMask");
			this.DropForeignKey("Contacts.UserPermission", "ToolID", "System.Tools");
			this.DropForeignKey("Contacts.UserPermission", "UserID", "Contacts.User");
			this.DropForeignKey("Invoicing.SalesInvoice", "UserID", "Contacts.User");
			this.DropForeignKey("Quoting.SalesQuote", "UserID", "Contacts.User");
			this.DropIndex("Attributes.AttributeType", new[] { "CategoryTypeID" });
			this.DropIndex("Attributes.AttributeType", new[] { "ProductTypeID" });
			this.DropIndex("Geography.RegionAttribute", new[] { "CustomKey" });
			this.DropIndex("Geography.RegionAttribute", new[] { "UpdatedDate" });
			this.DropIndex("Geography.RegionAttribute", new[] { "Active" });
			this.DropIndex("Geography.RegionAttribute", new[] { "AttributeID" });
			this.DropIndex("Geography.RegionAttribute", new[] { "MasterID" });
			this.DropIndex("Geography.InterRegion", new[] { "AttributeID" });
			this.DropIndex("Invoicing.SalesInvoice", new[] { "UserID" });
			this.DropIndex("Quoting.SalesQuote", new[] { "UserID" });
			this.DropIndex("Products.ProductAttributeSynonym", new[] { "CustomKey" });
			this.DropIndex("Products.ProductAttributeSynonym", new[] { "UpdatedDate" });
			this.DropIndex("Products.ProductAttributeSynonym", new[] { "Active" });
			this.DropIndex("Products.ProductAttributeSynonym", new[] { "ProductAttributeID" });
			this.DropIndex("Products.ProductAttributeSynonym", new[] { "SynonymID" });
			this.DropIndex("Catalog.Synonym", new[] { "CustomKey" });
			this.DropIndex("Catalog.Synonym", new[] { "UpdatedDate" });
			this.DropIndex("Catalog.Synonym", new[] { "Active" });
			this.DropIndex("Catalog.Synonym", new[] { "Name" });
			this.DropIndex("Categories.CategoryAttributeFilter", new[] { "CustomKey" });
			this.DropIndex("Categories.CategoryAttributeFilter", new[] { "UpdatedDate" });
			this.DropIndex("Categories.CategoryAttributeFilter", new[] { "Active" });
			this.DropIndex("Categories.CategoryAttributeFilter", new[] { "AttributeID" });
			this.DropIndex("Categories.CategoryAttributeFilter", new[] { "CategoryID" });
			this.DropIndex("Categories.CategoryMask", new[] { "CustomKey" });
			this.DropIndex("Categories.CategoryMask", new[] { "UpdatedDate" });
			this.DropIndex("Categories.CategoryMask", new[] { "Active" });
			this.DropIndex("Categories.CategoryMask", new[] { "CategoryID" });
			this.DropIndex("Categories.CategoryMaskHash", new[] { "CustomKey" });
			this.DropIndex("Categories.CategoryMaskHash", new[] { "UpdatedDate" });
			this.DropIndex("Categories.CategoryMaskHash", new[] { "Active" });
			this.DropIndex("Categories.CategoryMaskHash", new[] { "CategoryMaskID" });
			this.DropIndex("Categories.CategoryMaskHash", new[] { "AttributeID" });
			this.DropIndex("Contacts.UserPermission", new[] { "CustomKey" });
			this.DropIndex("Contacts.UserPermission", new[] { "UpdatedDate" });
			this.DropIndex("Contacts.UserPermission", new[] { "Active" });
			this.DropIndex("Contacts.UserPermission", new[] { "UserID" });
			this.DropIndex("Contacts.UserPermission", new[] { "ToolID" });
			this.DropIndex("System.Tools", new[] { "CustomKey" });
			this.DropIndex("System.Tools", new[] { "UpdatedDate" });
			this.DropIndex("System.Tools", new[] { "Active" });
			this.DropIndex("System.Tools", new[] { "Name" });
			this.DropIndex("Sales.SalesChannel", new[] { "CustomKey" });
			this.DropIndex("Sales.SalesChannel", new[] { "UpdatedDate" });
			this.DropIndex("Sales.SalesChannel", new[] { "Active" });
			this.DropIndex("Sales.SalesChannel", new[] { "Name" });
			this.AddColumn("Accounts.Account", "SeoPageTitle", c => c.String(maxLength: 75, unicode: false));
			this.AddColumn("Accounts.Account", "SeoDescription", c => c.String(maxLength: 256, unicode: false));
			this.AddColumn("Accounts.Account", "SeoMetaData", c => c.String(maxLength: 512, unicode: false));
			this.Sql("UPDATE [Accounts].[Account] SET [SeoKeywords] = LEFT([SeoKeywords], 512)");
			this.AlterColumn("Accounts.Account", "SeoKeywords", c => c.String(maxLength: 512, unicode: false));
			this.Sql("UPDATE [Accounts].[Account] SET [SeoUrl] = LEFT([SeoUrl], 512)");
			this.AlterColumn("Accounts.Account", "SeoUrl", c => c.String(maxLength: 512, unicode: false));
			this.RenameColumn(table: "Attributes.GeneralAttribute", name: "AttributeTypeID", newName: "TypeID");
			this.RenameIndex(table: "Attributes.GeneralAttribute", name: "IX_AttributeTypeID", newName: "IX_TypeID");
			this.DropColumn("Attributes.AttributeType", "CategoryTypeID");
			this.DropColumn("Attributes.AttributeType", "ProductTypeID");
			this.RenameColumn(table: "Categories.Category", name: "PageTitle", newName: "SeoPageTitle");
			this.Sql("UPDATE [Categories].[Category] SET [SeoPageTitle] = LEFT([SeoPageTitle], 75)");
			this.AlterColumn("Categories.Category", "SeoPageTitle", c => c.String(maxLength: 75, unicode: false));
			this.RenameColumn(table: "Categories.Category", name: "MetaKeyWords", newName: "SeoKeywords");
			this.Sql("UPDATE [Categories].[Category] SET [SeoKeywords] = LEFT([SeoKeywords], 512)");
			this.AlterColumn("Categories.Category", "SeoKeywords", c => c.String(maxLength: 512, unicode: false));
			this.RenameColumn(table: "Categories.Category", name: "MetaDescription", newName: "SeoDescription");
			this.Sql("UPDATE [Categories].[Category] SET [SeoDescription] = LEFT([SeoDescription], 256)");
			this.AlterColumn("Categories.Category", "SeoDescription", c => c.String(maxLength: 256, unicode: false));
			this.Sql("UPDATE [Categories].[Category] SET [SeoUrl] = LEFT([SeoUrl], 512)");
			this.AlterColumn("Categories.Category", "SeoUrl", c => c.String(maxLength: 512, unicode: false));
			this.AddColumn("Categories.Category", "SeoMetaData", c => c.String(maxLength: 512, unicode: false));
			this.RenameColumn(table: "Discounts.Discount", name: "DiscountType", newName: "DiscountTypeID");
			this.AlterColumn("Discounts.Discount", "DiscountTypeID", c => c.Int(nullable: false));
			this.DropColumn("Geography.InterRegion", "AttributeID");
			this.AddColumn("Invoicing.SalesInvoice", "AccountID", c => c.Int());
			this.AlterColumn("Invoicing.SalesInvoice", "UserID", c => c.Int());
			this.RenameColumn(table: "Media.Image", name: "ImageFormatID", newName: "FormatID");
			this.AlterColumn("Media.Image", "FormatID", c => c.Int(nullable: false));
			this.RenameColumn(table: "Media.Video", name: "VideoFormatID", newName: "FormatID");
			this.AlterColumn("Media.Video", "FormatID", c => c.Int(nullable: false));
			this.AddColumn("Ordering.SalesOrder", "AccountID", c => c.Int());
			this.RenameColumn(table: "Payments.Payment", name: "PaymentStatusID", newName: "StatusID");
			this.RenameIndex(table: "Payments.Payment", name: "IX_PaymentStatusID", newName: "IX_StatusID");
			this.RenameColumn(table: "Payments.Payment", name: "PaymentTypeID", newName: "TypeID");
			this.RenameIndex(table: "Payments.Payment", name: "IX_PaymentTypeID", newName: "IX_TypeID");
			this.RenameColumn(table: "Products.Product", name: "MetaKeyWords", newName: "SeoKeywords");
			this.Sql("UPDATE [Products].[Product] SET [SeoKeywords] = LEFT([SeoKeywords], 512)");
			this.AlterColumn("Products.Product", "SeoKeywords", c => c.String(maxLength: 512, unicode: false));
			this.RenameColumn(table: "Products.Product", name: "PageTitle", newName: "SeoPageTitle");
			this.Sql("UPDATE [Products].[Product] SET [SeoPageTitle] = LEFT([SeoPageTitle], 75)");
			this.AlterColumn("Products.Product", "SeoPageTitle", c => c.String(maxLength: 75, unicode: false));
			this.RenameColumn(table: "Products.Product", name: "MetaDescription", newName: "SeoDescription");
			this.Sql("UPDATE [Products].[Product] SET [SeoDescription] = LEFT([SeoDescription], 256)");
			this.AlterColumn("Products.Product", "SeoDescription", c => c.String(maxLength: 256, unicode: false));
			this.AddColumn("Products.Product", "SeoMetaData", c => c.String(maxLength: 512, unicode: false));
			this.AddColumn("Products.Product", "SortOrder", c => c.Int());
			this.Sql("UPDATE [Products].[Product] SET [SeoUrl] = LEFT([SeoUrl], 512)");
			this.AlterColumn("Products.Product", "SeoUrl", c => c.String(maxLength: 512, unicode: false));
			this.AddColumn("Products.ProductFile", "SeoKeywords", c => c.String(maxLength: 512, unicode: false));
			this.AddColumn("Products.ProductFile", "SeoPageTitle", c => c.String(maxLength: 75, unicode: false));
			this.AddColumn("Products.ProductFile", "SeoDescription", c => c.String(maxLength: 256, unicode: false));
			this.AddColumn("Products.ProductFile", "SeoMetaData", c => c.String(maxLength: 512, unicode: false));
			this.Sql("UPDATE [Products].[ProductFile] SET [SeoUrl] = LEFT([SeoUrl], 512)");
			this.AlterColumn("Products.ProductFile", "SeoUrl", c => c.String(maxLength: 512, unicode: false));
			// Migrate the current "Caption" field to the new "Name" field 
			this.Sql("UPDATE [Products].[ProductFile] SET [Name] = [Caption] WHERE ([Name] IS NULL OR [Name] = '') AND [Caption] IS NOT NULL");
			this.DropColumn("Products.ProductFile", "Caption");
			this.AddColumn("Purchasing.PurchaseOrder", "UserID", c => c.Int());
			this.AddColumn("Quoting.SalesQuote", "AccountID", c => c.Int());
			this.AlterColumn("Quoting.SalesQuote", "UserID", c => c.Int());
			this.RenameColumn(table: "Reviews.Review", name: "ReviewTypeID", newName: "TypeID");
			this.RenameIndex(table: "Reviews.Review", name: "IX_ReviewTypeID", newName: "IX_TypeID");
			this.AddColumn("Shopping.Cart", "UserID", c => c.Int());
			this.AddColumn("Shopping.Cart", "AccountID", c => c.Int());
			this.RenameColumn(table: "System.SystemLog", name: "EventName", newName: "Name");
			this.Sql("UPDATE [System].[SystemLog] SET [Name] = LEFT([Name], 256)");
			this.AlterColumn("System.SystemLog", "Name", c => c.String(maxLength: 256, unicode: false));
			this.RenameColumn(table: "System.SystemLog", name: "EventDescription", newName: "Description");
			this.AlterColumn("System.SystemLog", "Description", c => c.String(unicode: false));
			this.DropColumn("System.SystemLog", "EventLogDate");
			// Migrate the current "LastModifiedDate" field into the "UpdatedDate" field 
			this.Sql("UPDATE [System].[SystemLog] SET [UpdatedDate] = [LastModifiedDate] WHERE [UpdatedDate] IS NULL AND [LastModifiedDate] IS NOT NULL");
			this.DropColumn("System.SystemLog", "LastModifiedDate");
			this.CreateIndex("Purchasing.PurchaseOrder", "UserID");
			this.CreateIndex("Ordering.SalesOrder", "AccountID");
			this.CreateIndex("Invoicing.SalesInvoice", "UserID");
			this.CreateIndex("Invoicing.SalesInvoice", "AccountID");
			this.CreateIndex("Shopping.Cart", "UserID");
			this.CreateIndex("Shopping.Cart", "AccountID");
			this.CreateIndex("Quoting.SalesQuote", "UserID");
			this.CreateIndex("Quoting.SalesQuote", "AccountID");
			this.CreateIndex("System.SystemLog", "Name");
			this.AddForeignKey("Ordering.SalesOrder", "AccountID", "Accounts.Account", "ID");
			this.AddForeignKey("Invoicing.SalesInvoice", "AccountID", "Accounts.Account", "ID");
			this.AddForeignKey("Shopping.Cart", "AccountID", "Accounts.Account", "ID");
			this.AddForeignKey("Quoting.SalesQuote", "AccountID", "Accounts.Account", "ID");
			this.AddForeignKey("Shopping.Cart", "UserID", "Contacts.User", "ID");
			this.AddForeignKey("Purchasing.PurchaseOrder", "UserID", "Contacts.User", "ID");
			this.AddForeignKey("Invoicing.SalesInvoice", "UserID", "Contacts.User", "ID");
			this.AddForeignKey("Quoting.SalesQuote", "UserID", "Contacts.User", "ID");
			this.DropTable("Geography.RegionAttribute");
			this.DropTable("Products.ProductAttributeSynonym");
			this.DropTable("Catalog.Synonym");
			this.DropTable("Categories.CategoryAttributeFilter");
			this.DropTable("Categories.CategoryMask");
			this.DropTable("Categories.CategoryMaskHash");
			this.DropTable("Contacts.UserPermission");
			this.DropTable("System.Tools");
			this.DropTable("Sales.SalesChannel");
		}
		
		public override void Down()
		{
			this.CreateTable(
					"Sales.SalesChannel",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							Name = c.String(unicode: false, maxLength: 256),
							Description = c.String(unicode: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"System.Tools",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							Name = c.String(unicode: false, maxLength: 256),
							Description = c.String(unicode: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Contacts.UserPermission",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							UserID = c.Int(nullable: false),
							ToolID = c.Int(nullable: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Categories.CategoryMaskHash",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							CategoryMaskID = c.Int(),
							AttributeID = c.Int(),
							AttributeName = c.String(unicode: false, maxLength: 50),
							AttributeValue = c.String(unicode: false, maxLength: 50),
							DistinctValue = c.Boolean(),
							MaxValue = c.Int(),
							MinValue = c.Int(),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Categories.CategoryMask",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							CategoryID = c.Int(),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Categories.CategoryAttributeFilter",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							AttributeID = c.Int(nullable: false),
							CategoryID = c.Int(nullable: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Catalog.Synonym",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							Name = c.String(nullable: false, unicode: false, maxLength: 900),
							Description = c.String(unicode: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Products.ProductAttributeSynonym",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							ProductAttributeID = c.Int(nullable: false),
							SynonymID = c.Int(nullable: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.CreateTable(
					"Geography.RegionAttribute",
					c => new
						{
							ID = c.Int(nullable: false, identity: true),
							CustomKey = c.String(unicode: false, maxLength: 128),
							UpdatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
							CreatedDate = c.DateTime(storeType: "smalldatetime"),
							Active = c.Boolean(nullable: false),
							Name = c.String(),
							Value = c.String(),
							SortOrder = c.Int(),
							Description = c.String(),
							MasterID = c.Int(nullable: false),
							AttributeID = c.Int(nullable: false),
						})
				.PrimaryKey(t => t.ID);
			
			this.DropForeignKey("Quoting.SalesQuote", "UserID", "Contacts.User");
			this.DropForeignKey("Invoicing.SalesInvoice", "UserID", "Contacts.User");
			this.DropForeignKey("Purchasing.PurchaseOrder", "UserID", "Contacts.User");
			this.DropForeignKey("Shopping.Cart", "UserID", "Contacts.User");
			this.DropForeignKey("Quoting.SalesQuote", "AccountID", "Accounts.Account");
			this.DropForeignKey("Shopping.Cart", "AccountID", "Accounts.Account");
			this.DropForeignKey("Invoicing.SalesInvoice", "AccountID", "Accounts.Account");
			this.DropForeignKey("Ordering.SalesOrder", "AccountID", "Accounts.Account");
			this.DropIndex("System.SystemLog", new[] { "Name" });
			this.DropIndex("Quoting.SalesQuote", new[] { "AccountID" });
			this.DropIndex("Quoting.SalesQuote", new[] { "UserID" });
			this.DropIndex("Shopping.Cart", new[] { "AccountID" });
			this.DropIndex("Shopping.Cart", new[] { "UserID" });
			this.DropIndex("Invoicing.SalesInvoice", new[] { "AccountID" });
			this.DropIndex("Invoicing.SalesInvoice", new[] { "UserID" });
			this.DropIndex("Ordering.SalesOrder", new[] { "AccountID" });
			this.DropIndex("Purchasing.PurchaseOrder", new[] { "UserID" });
			this.AddColumn("System.SystemLog", "EventLogDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900, 1, 1), storeType: "smalldatetime"));
			this.AddColumn("System.SystemLog", "LastModifiedDate", c => c.DateTime(nullable: false, defaultValue: new DateTime(1900, 1, 1), storeType: "smalldatetime"));
			this.RenameColumn(table: "System.SystemLog", name: "Description", newName: "EventDescription");
			this.AlterColumn("System.SystemLog", "EventDescription", c => c.String());
			this.RenameColumn(table: "System.SystemLog", name: "Name", newName: "EventName");
			this.AlterColumn("System.SystemLog", "EventName", c => c.String());
			this.DropColumn("Shopping.Cart", "AccountID");
			this.DropColumn("Shopping.Cart", "UserID");
			this.RenameColumn(table: "Reviews.Review", name: "TypeID", newName: "ReviewTypeID");
			this.RenameIndex(table: "Reviews.Review", name: "IX_TypeID", newName: "IX_ReviewTypeID");
			this.AlterColumn("Quoting.SalesQuote", "UserID", c => c.Int(nullable: false));
			this.DropColumn("Quoting.SalesQuote", "AccountID");
			this.DropColumn("Purchasing.PurchaseOrder", "UserID");
			this.AddColumn("Products.ProductFile", "Caption", c => c.String(nullable: false, maxLength: 1000));
			this.Sql("UPDATE [Products].[ProductFile] SET [Caption] = [Name] WHERE ([Caption] IS NULL OR [Caption] = '') AND [Name] IS NOT NULL");
			this.AlterColumn("Products.ProductFile", "SeoUrl", c => c.String(nullable: false, maxLength: 1000));
			this.DropColumn("Products.ProductFile", "SeoMetaData");
			this.DropColumn("Products.ProductFile", "SeoDescription");
			this.DropColumn("Products.ProductFile", "SeoPageTitle");
			this.DropColumn("Products.ProductFile", "SeoKeywords");
			this.DropColumn("Products.Product", "SortOrder");
			this.DropColumn("Products.Product", "SeoMetaData");
			this.AlterColumn("Products.Product", "SeoUrl", c => c.String(maxLength: 1000, unicode: false));
			this.RenameColumn(table: "Products.Product", name: "SeoPageTitle", newName: "PageTitle");
			this.AlterColumn("Products.Product", "PageTitle", c => c.String(maxLength: 300, unicode: false));
			this.RenameColumn(table: "Products.Product", name: "SeoDescription", newName: "MetaDescription");
			this.AlterColumn("Products.Product", "MetaDescription", c => c.String(maxLength: 300, unicode: false));
			this.RenameColumn(table: "Products.Product", name: "SeoKeywords", newName: "MetaKeyWords");
			this.AlterColumn("Products.Product", "MetaKeyWords", c => c.String(maxLength: 1000, unicode: false));
			this.RenameIndex(table: "Payments.Payment", name: "IX_TypeID", newName: "IX_PaymentTypeID");
			this.RenameColumn(table: "Payments.Payment", name: "TypeID", newName: "PaymentTypeID");
			this.RenameIndex(table: "Payments.Payment", name: "IX_StatusID", newName: "IX_PaymentStatusID");
			this.RenameColumn(table: "Payments.Payment", name: "StatusID", newName: "PaymentStatusID");
			this.DropColumn("Ordering.SalesOrder", "AccountID");
			this.RenameColumn(table: "Media.Video", name: "FormatID", newName: "VideoFormatID");
			this.AlterColumn("Media.Video", "VideoFormatID", c => c.Int(nullable: false));
			this.RenameColumn(table: "Media.Image", name: "FormatID", newName: "ImageFormatID");
			this.AlterColumn("Media.Image", "ImageFormatID", c => c.Int(nullable: false));
			this.AlterColumn("Invoicing.SalesInvoice", "UserID", c => c.Int(nullable: false));
			this.DropColumn("Invoicing.SalesInvoice", "AccountID");
			this.AddColumn("Geography.InterRegion", "AttributeID", c => c.Int());
			this.RenameColumn(table: "Discounts.Discount", name: "DiscountTypeID", newName: "DiscountType");
			this.AlterColumn("Discounts.Discount", "DiscountType", c => c.Int(nullable: false));
			this.DropColumn("Categories.Category", "SeoMetaData");
			this.AlterColumn("Categories.Category", "SeoUrl", c => c.String(maxLength: 1000, unicode: false));
			this.RenameColumn(table: "Categories.Category", name: "SeoDescription", newName: "MetaDescription");
			this.AlterColumn("Categories.Category", "MetaDescription", c => c.String(maxLength: 300, unicode: false));
			this.RenameColumn(table: "Categories.Category", name: "SeoKeywords", newName: "MetaKeyWords");
			this.AlterColumn("Categories.Category", "MetaKeyWords", c => c.String(maxLength: 300, unicode: false));
			this.RenameColumn(table: "Categories.Category", name: "SeoPageTitle", newName: "PageTitle");
			this.AlterColumn("Categories.Category", "PageTitle", c => c.String(maxLength: 300, unicode: false));
			this.AddColumn("Attributes.AttributeType", "ProductTypeID", c => c.Int());
			this.AddColumn("Attributes.AttributeType", "CategoryTypeID", c => c.Int());
			this.RenameIndex(table: "Attributes.GeneralAttribute", name: "IX_TypeID", newName: "IX_AttributeTypeID");
			this.RenameColumn(table: "Attributes.GeneralAttribute", name: "TypeID", newName: "AttributeTypeID");
			this.AlterColumn("Accounts.Account", "SeoUrl", c => c.String(maxLength: 1000, unicode: false));
			this.AlterColumn("Accounts.Account", "SeoKeywords", c => c.String(maxLength: 1000, unicode: false));
			this.DropColumn("Accounts.Account", "SeoMetaData");
			this.DropColumn("Accounts.Account", "SeoDescription");
			this.DropColumn("Accounts.Account", "SeoPageTitle");
			this.CreateIndex("Sales.SalesChannel", "Name");
			this.CreateIndex("Sales.SalesChannel", "Active");
			this.CreateIndex("Sales.SalesChannel", "UpdatedDate");
			this.CreateIndex("Sales.SalesChannel", "CustomKey");
			this.CreateIndex("System.Tools", "Name");
			this.CreateIndex("System.Tools", "Active");
			this.CreateIndex("System.Tools", "UpdatedDate");
			this.CreateIndex("System.Tools", "CustomKey");
			this.CreateIndex("Contacts.UserPermission", "ToolID");
			this.CreateIndex("Contacts.UserPermission", "UserID");
			this.CreateIndex("Contacts.UserPermission", "Active");
			this.CreateIndex("Contacts.UserPermission", "UpdatedDate");
			this.CreateIndex("Contacts.UserPermission", "CustomKey");
			this.CreateIndex("Categories.CategoryMaskHash", "AttributeID");
			this.CreateIndex("Categories.CategoryMaskHash", "CategoryMaskID");
			this.CreateIndex("Categories.CategoryMaskHash", "Active");
			this.CreateIndex("Categories.CategoryMaskHash", "UpdatedDate");
			this.CreateIndex("Categories.CategoryMaskHash", "CustomKey");
			this.CreateIndex("Categories.CategoryMask", "CategoryID");
			this.CreateIndex("Categories.CategoryMask", "Active");
			this.CreateIndex("Categories.CategoryMask", "UpdatedDate");
			this.CreateIndex("Categories.CategoryMask", "CustomKey");
			this.CreateIndex("Categories.CategoryAttributeFilter", "CategoryID");
			this.CreateIndex("Categories.CategoryAttributeFilter", "AttributeID");
			this.CreateIndex("Categories.CategoryAttributeFilter", "Active");
			this.CreateIndex("Categories.CategoryAttributeFilter", "UpdatedDate");
			this.CreateIndex("Categories.CategoryAttributeFilter", "CustomKey");
			this.CreateIndex("Catalog.Synonym", "Name");
			this.CreateIndex("Catalog.Synonym", "Active");
			this.CreateIndex("Catalog.Synonym", "UpdatedDate");
			this.CreateIndex("Catalog.Synonym", "CustomKey");
			this.CreateIndex("Products.ProductAttributeSynonym", "SynonymID");
			this.CreateIndex("Products.ProductAttributeSynonym", "ProductAttributeID");
			this.CreateIndex("Products.ProductAttributeSynonym", "Active");
			this.CreateIndex("Products.ProductAttributeSynonym", "UpdatedDate");
			this.CreateIndex("Products.ProductAttributeSynonym", "CustomKey");
			this.CreateIndex("Quoting.SalesQuote", "UserID");
			this.CreateIndex("Invoicing.SalesInvoice", "UserID");
			this.CreateIndex("Geography.InterRegion", "AttributeID");
			this.CreateIndex("Geography.RegionAttribute", "MasterID");
			this.CreateIndex("Geography.RegionAttribute", "AttributeID");
			this.CreateIndex("Geography.RegionAttribute", "Active");
			this.CreateIndex("Geography.RegionAttribute", "UpdatedDate");
			this.CreateIndex("Geography.RegionAttribute", "CustomKey");
			this.CreateIndex("Attributes.AttributeType", "ProductTypeID");
			this.CreateIndex("Attributes.AttributeType", "CategoryTypeID");
			this.AddForeignKey("Quoting.SalesQuote", "UserID", "Contacts.User", "ID");
			this.AddForeignKey("Invoicing.SalesInvoice", "UserID", "Contacts.User", "ID");
			this.AddForeignKey("Contacts.UserPermission", "UserID", "Contacts.User", "ID", cascadeDelete: true);
			this.AddForeignKey("Contacts.UserPermission", "ToolID", "System.Tools", "ID", cascadeDelete: true);
			this.AddForeignKey("Categories.CategoryMaskHash", "CategoryMaskID", "Categories.CategoryMask", "ID");
			this.AddForeignKey("Categories.CategoryMaskHash", "AttributeID", "Attributes.GeneralAttribute", "ID");
			this.AddForeignKey("Categories.CategoryMask", "CategoryID", "Categories.Category", "ID");
			this.AddForeignKey("Categories.CategoryAttributeFilter", "CategoryID", "Categories.Category", "ID", cascadeDelete: true);
			this.AddForeignKey("Categories.CategoryAttributeFilter", "AttributeID", "Attributes.GeneralAttribute", "ID", cascadeDelete: true);
			this.AddForeignKey("Products.ProductAttributeSynonym", "SynonymID", "Catalog.Synonym", "ID", cascadeDelete: true);
			this.AddForeignKey("Products.ProductAttributeSynonym", "ProductAttributeID", "Products.ProductAttribute", "ID", cascadeDelete: true);
			this.AddForeignKey("Geography.InterRegion", "AttributeID", "Geography.RegionAttribute", "ID", cascadeDelete: true);
			this.AddForeignKey("Geography.RegionAttribute", "MasterID", "Geography.Region", "ID");
			this.AddForeignKey("Geography.RegionAttribute", "AttributeID", "Attributes.GeneralAttribute", "ID", cascadeDelete: true);
			this.AddForeignKey("Attributes.AttributeType", "ProductTypeID", "Products.ProductType", "ID");
			this.AddForeignKey("Attributes.AttributeType", "CategoryTypeID", "Categories.CategoryType", "ID");
		}
	}
}
