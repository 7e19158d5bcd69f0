/*
 * Adds a non-Unicode CardType text column of at most 100 characters to Payments.Wallet on Up, and
 * drops it again on Down.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreditCardType : DbMigration
    {
        public override void Up()
        {
            AddColumn("Payments.Wallet", "CardType", c => c.String(maxLength: 100, unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("Payments.Wallet", "CardType");
        }
    }
}
