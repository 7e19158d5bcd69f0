using System;
using System.CodeDom.Compiler;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;

namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ProductCategoryAttributesAsJson : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ProductCategoryAttributesAsJson));
        
        string IMigrationMetadata.Id
        {
            get { return "201606080126279_ProductCategoryAttributesAsJson"; }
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
            base.AddColumn("Products.ProductCategory", "JsonAttributes", c => c.String());
        }
        
        public override void Down()
        {
            base.DropColumn("Products.ProductCategory", "JsonAttributes");
        }
    }
}
