/*
 * Up adds a required fee subtotal to sales orders; Down drops it.
 */
namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SalesOrderFees : DbMigration
    {
        public override void Up()
        {
            // Precision 18, scale 4 leaves 14 integer digits and 4 fractional.
            AddColumn("Sales.SalesOrder", "SubtotalFees", c => c.Decimal(nullable: false, precision: 18, scale: 4));
        }
        
        public override void Down()
        {
            DropColumn("Sales.SalesOrder", "SubtotalFees");
        }
    }
}
