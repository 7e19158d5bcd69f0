namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class StoreCartFees : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("Shopping.Cart", "SubtotalFees", c => c.Decimal(nullable: false, precision: 18, scale: 4, defaultValue: 0.00M));
        }
        
        public override void Down()
        {
            DropColumn("Shopping.Cart", "SubtotalFees");
        }
    }
}
