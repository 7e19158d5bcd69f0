namespace MileTro.DataModel.Migrations
{
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Resources;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class ContactTypeIDEdit : DbMigration, IMigrationMetadata
	{
		private readonly ResourceManager Resources = new ResourceManager(typeof(ContactTypeIDEdit));
		
		public override void Up()
		{
			RenameColumn(table: "Contacts.Contact", name: "ContactTypeID", newName: "TypeID");
			RenameIndex(table: "Contacts.Contact", name: "IX_ContactTypeID", newName: "IX_TypeID");
		}
		
		public override void Down()
		{
			RenameIndex(table: "Contacts.Contact", name: "IX_TypeID", newName: "IX_ContactTypeID");
			RenameColumn(table: "Contacts.Contact", name: "TypeID", newName: "ContactTypeID");
		}
		
		string IMigrationMetadata.Id
		{
			get { return "201605111913465_ContactTypeIDEdit"; }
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
