namespace MileTro.DataModel.Migrations {
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AccountContact : DbMigration
    {
        public override void Up()
        {
            AddColumn("Accounts.Account", "ContactID", c => c.Int());
            CreateIndex("Accounts.Account", "ContactID");
            AddForeignKey("Accounts.Account", "ContactID", "Contacts.Contact", "ID");
        }
        
        public override void Down()
        {
            DropForeignKey("Accounts.Account", "ContactID", "Contacts.Contact");
            DropIndex("Accounts.Account", new[] { "ContactID" });
            DropColumn("Accounts.Account", "ContactID");
        }
    }
}
