namespace MileTro.DataModel.Migrations
{
	using System;
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Resources;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class ShipCarrierMgmt : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources = new ResourceManager(typeof(ShipCarrierMgmt));
		
		public override void Up()
		{
			AddColumn("Shipping.ShipCarrier", "Username", c => c.String(maxLength: 75));
			AddColumn("Shipping.ShipCarrier", "EncryptedPassword", c => c.String(maxLength: 1024));
			AddColumn("Shipping.ShipCarrier", "Authentication", c => c.String(maxLength: 128));
			AddColumn("Shipping.ShipCarrier", "AccountNumber", c => c.String(maxLength: 128));
			AddColumn("Shipping.ShipCarrier", "SalesRep", c => c.String(maxLength: 128));
			AddColumn("Shipping.ShipCarrier", "smalldatetime", c => c.DateTime());
		}
		
		public override void Down()
		{
			DropColumn("Shipping.ShipCarrier", "smalldatetime");
			DropColumn("Shipping.ShipCarrier", "SalesRep");
			DropColumn("Shipping.ShipCarrier", "AccountNumber");
			DropColumn("Shipping.ShipCarrier", "Authentication");
			DropColumn("Shipping.ShipCarrier", "EncryptedPassword");
			DropColumn("Shipping.ShipCarrier", "Username");
		}
		
		string IMigrationMetadata.Id
		{
			get { return "201604292103326_ShipCarrierMgmt"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
	}
}
