namespace MileTro.DataModel.Migrations
{
	using System;
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Resources;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate_4pt2));

		string IMigrationMetadata.Id
		{
			get { return "201901261702111_InitialCreate4pt2"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		public override void Up()
		{
			CreateTable(
				"store.RefreshTokens",
				c => new
					{
						RefreshTokenID = c.Int(nullable: false, identity: true),
						RefreshToken = c.String(maxLength: 128, unicode: false),
						CreateDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						UpdateDateUtc = c.DateTime(storeType: "smalldatetime"),
						IsValidFlag = c.Boolean(nullable: false),
						FKApplicationUserID = c.Int(nullable: false),
						FKApplicationID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.RefreshTokenID);
			
			CreateTable(
				"store.SalesItems",
				c => new
					{
						SalesItemID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128, unicode: false),
						CreateDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						UpdateDateUtc = c.DateTime(storeType: "smalldatetime"),
						ActiveFlag = c.Boolean(nullable: false),
						Name = c.String(maxLength: 256, unicode: false),
						Description = c.String(unicode: false),
						Quantity = c.Int(nullable: false),
						Sku = c.String(maxLength: 1000, unicode: false),
						UnitCorePrice = c.Decimal(nullable: false, precision: 18, scale: 4),
						UnitSoldPrice = c.Decimal(precision: 18, scale: 4),
						FKProductID = c.Int(),
						FKSalesOrderID = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.SalesItemID);
			
			CreateTable(
				"store.SalesOrders",
				c => new
					{
						SalesOrderID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128, unicode: false),
						CreateDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						UpdateDateUtc = c.DateTime(storeType: "smalldatetime"),
						ActiveFlag = c.Boolean(nullable: false),
						OrderDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						SubtotalItems = c.Decimal(nullable: false, precision: 18, scale: 4),
						SubtotalShipping = c.Decimal(nullable: false, precision: 18, scale: 4),
						SubtotalTaxes = c.Decimal(nullable: false, precision: 18, scale: 4),
						SubtotalFees = c.Decimal(nullable: false, precision: 18, scale: 4),
						Total = c.Decimal(nullable: false, precision: 18, scale: 4),
						SubtotalDiscounts = c.Decimal(precision: 18, scale: 4),
						FKStatusID = c.Int(nullable: false),
						FKStateID = c.Int(nullable: false),
						FKTypeID = c.Int(nullable: false),
						FKAccountID = c.Int(),
						FKUserID = c.Int(),
					})
				.PrimaryKey(t => t.SalesOrderID);
			
			CreateTable(
				"store.Contacts",
				c => new
					{
						ContactID = c.Int(nullable: false, identity: true),
						CustomKey = c.String(maxLength: 128, unicode: false),
						CreateDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						UpdateDateUtc = c.DateTime(storeType: "smalldatetime"),
						ActiveFlag = c.Boolean(nullable: false),
						FirstName = c.String(maxLength: 100),
						MiddleName = c.String(maxLength: 100),
						LastName = c.String(maxLength: 100),
						FullName = c.String(maxLength: 300),
						Phone1 = c.String(maxLength: 50),
						Phone2 = c.String(maxLength: 50),
						Phone3 = c.String(maxLength: 50),
						Fax1 = c.String(maxLength: 50),
						Fax2 = c.String(maxLength: 50),
						Fax3 = c.String(maxLength: 50),
						Email1 = c.String(maxLength: 1000),
						Email2 = c.String(maxLength: 1000),
						Email3 = c.String(maxLength: 1000),
						Website1 = c.String(maxLength: 1000),
						Website2 = c.String(maxLength: 1000),
						Website3 = c.String(maxLength: 1000),
						PostalCode = c.String(maxLength: 50),
						Notes = c.String(maxLength: 1000),
						EmailConfirmedFlag = c.Boolean(nullable: false),
						PhoneConfirmedFlag = c.Boolean(nullable: false),
						LockoutEndDateUtc = c.DateTime(),
						LockoutEnabledFlag = c.Boolean(nullable: false),
						FKAddressID = c.Int(),
						FKAccountID = c.Int(),
					})
				.PrimaryKey(t => t.ContactID);
			
			CreateTable(
				"store.RelatedVariants",
				c => new
					{
						RelatedVariantID = c.Int(nullable: false, identity: true),
						CreateDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
						UpdateDateUtc = c.DateTime(storeType: "smalldatetime"),
						ActiveFlag = c.Boolean(nullable: false),
						DeleteFlag = c.Boolean(nullable: false),
						FKVariantID = c.Int(nullable: false),
						FKVariantIDRelated = c.Int(nullable: false),
					})
				.PrimaryKey(t => t.RelatedVariantID)
				.Index(t => t.FKVariantID)
				.Index(t => t.FKVariantIDRelated);
			
			AddColumn("store.Variants", "FKProductType", c => c.Int(nullable: false));
			AlterColumn("store.Promotions", "FKPromotionType", c => c.Int(nullable: false));
		}
		
		public override void Down()
		{
			DropIndex("store.RelatedVariants", new[] { "FKVariantIDRelated" });
			DropIndex("store.RelatedVariants", new[] { "FKVariantID" });
			AlterColumn("store.Promotions", "FKPromotionType", c => c.Int());
			DropColumn("store.Variants", "FKProductType");
			DropTable("store.RelatedVariants");
			DropTable("store.Contacts");
			DropTable("store.SalesOrders");
			DropTable("store.SalesItems");
			DropTable("store.RefreshTokens");
		}
	}
}
