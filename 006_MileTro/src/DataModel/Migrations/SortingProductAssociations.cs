namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class SortingProductAssociations : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("Products.ProductAssociation", "SortOrder", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("Products.ProductAssociation", "SortOrder");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201606041913337_SortingProductAssociations"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(SortingProductAssociations));
    }
}
