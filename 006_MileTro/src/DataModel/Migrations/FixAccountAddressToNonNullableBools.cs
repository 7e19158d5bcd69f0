/*
 * Makes IsPrimary and IsBilling on Accounts.AccountAddress required booleans defaulting to false;
 * Down turns both back into nullable columns, in the opposite order.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FixAccountAddressToNonNullableBools : DbMigration
    {
        public override void Up()
        {
            AlterColumn("Accounts.AccountAddress", "IsPrimary", c => c.Boolean(nullable: false, defaultValue: false));
            AlterColumn("Accounts.AccountAddress", "IsBilling", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            // Down only relaxes nullability, so the stored flag values stay as they are.
            AlterColumn("Accounts.AccountAddress", "IsBilling", c => c.Boolean());
            AlterColumn("Accounts.AccountAddress", "IsPrimary", c => c.Boolean());
        }
    }
}
