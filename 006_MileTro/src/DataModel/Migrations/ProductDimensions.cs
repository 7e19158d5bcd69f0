/*
 * Adds three decimal measurement columns to the Products.Product table on Up, each holding 18
 * digits with 4 after the point, and removes them again on Down.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ProductDimensions : DbMigration
    {
        public override void Up()
        {
            AddColumn("Products.Product", "Width", c => c.Decimal(precision: 18, scale: 4));
            AddColumn("Products.Product", "Depth", c => c.Decimal(precision: 18, scale: 4));
            AddColumn("Products.Product", "Height", c => c.Decimal(precision: 18, scale: 4));
        }
        
        public override void Down()
        {
            // Down must drop every column Up added, or a rollback leaves them in the table.
            DropColumn("Products.Product", "Height");
            DropColumn("Products.Product", "Depth");
            DropColumn("Products.Product", "Width");
        }
    }
}
