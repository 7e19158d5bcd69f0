namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class MoreTypables : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("Pricing.PricePoint", "DisplayName", c => c.String(maxLength: 256, unicode: false));
            AddColumn("Pricing.PricePoint", "SortOrder", c => c.Int());
            AddColumn("Contacts.ContactMethod", "DisplayName", c => c.String(maxLength: 256, unicode: false));
            AddColumn("Contacts.ContactMethod", "SortOrder", c => c.Int());
            AddColumn("Contacts.CustomerPriority", "DisplayName", c => c.String(maxLength: 256, unicode: false));
            AddColumn("Contacts.CustomerPriority", "SortOrder", c => c.Int());
            CreateIndex("Pricing.PricePoint", "DisplayName");
            CreateIndex("Pricing.PricePoint", "SortOrder");
            CreateIndex("Contacts.ContactMethod", "DisplayName");
            CreateIndex("Contacts.ContactMethod", "SortOrder");
            CreateIndex("Contacts.CustomerPriority", "DisplayName");
            CreateIndex("Contacts.CustomerPriority", "SortOrder");
        }
        
        public override void Down()
        {
            DropIndex("Contacts.CustomerPriority", new[] { "SortOrder" });
            DropIndex("Contacts.CustomerPriority", new[] { "DisplayName" });
            DropIndex("Contacts.ContactMethod", new[] { "SortOrder" });
            DropIndex("Contacts.ContactMethod", new[] { "DisplayName" });
            DropIndex("Pricing.PricePoint", new[] { "SortOrder" });
            DropIndex("Pricing.PricePoint", new[] { "DisplayName" });
            DropColumn("Contacts.CustomerPriority", "SortOrder");
            DropColumn("Contacts.CustomerPriority", "DisplayName");
            DropColumn("Contacts.ContactMethod", "SortOrder");
            DropColumn("Contacts.ContactMethod", "DisplayName");
            DropColumn("Pricing.PricePoint", "SortOrder");
            DropColumn("Pricing.PricePoint", "DisplayName");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201605302158515_MoreTypables"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(MoreTypables));
    }
}
