/*
 * Adds a nullable ShippingAddressID column to Contacts.Contact, indexes it and ties it by foreign
 * key to the ID of Geography.Address; Down undoes the same steps in reverse.
 */
namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ConnectEnhancements : DbMigration
    {
        public override void Up()
        {
            AddColumn("Contacts.Contact", "ShippingAddressID", c => c.Int());
            CreateIndex("Contacts.Contact", "ShippingAddressID");
            AddForeignKey("Contacts.Contact", "ShippingAddressID", "Geography.Address", "ID");
        }
        
        public override void Down()
        {
            // The constraint goes first, because the column cannot be dropped while a foreign key
            // still references it.
            DropForeignKey("Contacts.Contact", "ShippingAddressID", "Geography.Address");
            DropIndex("Contacts.Contact", new[] { "ShippingAddressID" });
            DropColumn("Contacts.Contact", "ShippingAddressID");
        }
    }
}
