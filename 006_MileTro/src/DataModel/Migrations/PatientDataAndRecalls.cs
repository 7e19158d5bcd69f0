namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class PatientDataAndRecalls : DbMigration, IMigrationMetadata
    {
        public override void Up() { }

        public override void Down()
        {
            DropForeignKey("Products.RecallNoticeProduct", "RecallNoticeID", "Products.RecallNotice");
            DropForeignKey("Products.RecallNotice", "MailToAddressID", "Geography.Address");
            DropForeignKey("Products.RecallNoticeProduct", "ProductID", "Products.Product");
            DropForeignKey("System.Note", "PatientCaseID", "Patients.PatientCase");
            DropForeignKey("Patients.PatientCase", "UserID", "Contacts.User");
            DropForeignKey("Patients.PatientCase", "TypeID", "Patients.PatientCaseType");
            DropForeignKey("Patients.PatientCase", "StatusID", "Patients.PatientCaseStatus");
            DropForeignKey("Patients.PatientCase", "ShippingContactID", "Contacts.Contact");
            DropForeignKey("Patients.PatientCaseItem", "VendorProductID", "Vendors.VendorProduct");
            DropForeignKey("Patients.PatientCaseItemVariation", "ProductID", "Products.Product");
            DropForeignKey("Patients.PatientCaseItemVariation", "MasterID", "Patients.PatientCaseItem");
            DropForeignKey("Patients.PatientCaseItem", "UserID", "Contacts.User");
            DropForeignKey("Patients.PatientCaseItem", "StatusID", "Patients.PatientCaseItemStatus");
            DropForeignKey("Patients.PatientCaseItem", "ProductID", "Products.Product");
            DropForeignKey("Patients.PatientCaseItem", "MasterID", "Patients.PatientCase");
            DropForeignKey("Discounts.PatientCaseItemDiscounts", "MasterID", "Patients.PatientCaseItem");
            DropForeignKey("Discounts.PatientCaseItemDiscounts", "DiscountID", "Discounts.Discount");
            DropForeignKey("Patients.PatientCaseItemAttribute", "MasterID", "Patients.PatientCaseItem");
            DropForeignKey("Patients.PatientCaseItemAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Discounts.PatientCaseDiscounts", "MasterID", "Patients.PatientCase");
            DropForeignKey("Discounts.PatientCaseDiscounts", "DiscountID", "Discounts.Discount");
            DropForeignKey("Patients.PatientCase", "BillingContactID", "Contacts.Contact");
            DropForeignKey("Patients.PatientCaseAttribute", "MasterID", "Patients.PatientCase");
            DropForeignKey("Patients.PatientCaseAttribute", "AttributeID", "Attributes.GeneralAttribute");
            DropForeignKey("Patients.PatientCase", "AccountID", "Accounts.Account");
            DropIndex("Products.RecallNotice", new[] { "MailToAddressID" });
            DropIndex("Products.RecallNotice", new[] { "Name" });
            DropIndex("Products.RecallNotice", new[] { "Active" });
            DropIndex("Products.RecallNotice", new[] { "UpdatedDate" });
            DropIndex("Products.RecallNotice", new[] { "CustomKey" });
            DropIndex("Products.RecallNoticeProduct", new[] { "ProductID" });
            DropIndex("Products.RecallNoticeProduct", new[] { "RecallNoticeID" });
            DropIndex("Products.RecallNoticeProduct", new[] { "Active" });
            DropIndex("Products.RecallNoticeProduct", new[] { "UpdatedDate" });
            DropIndex("Products.RecallNoticeProduct", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseType", new[] { "SortOrder" });
            DropIndex("Patients.PatientCaseType", new[] { "DisplayName" });
            DropIndex("Patients.PatientCaseType", new[] { "Name" });
            DropIndex("Patients.PatientCaseType", new[] { "Active" });
            DropIndex("Patients.PatientCaseType", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseType", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseStatus", new[] { "SortOrder" });
            DropIndex("Patients.PatientCaseStatus", new[] { "DisplayName" });
            DropIndex("Patients.PatientCaseStatus", new[] { "Name" });
            DropIndex("Patients.PatientCaseStatus", new[] { "Active" });
            DropIndex("Patients.PatientCaseStatus", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseStatus", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseItemVariation", new[] { "ProductID" });
            DropIndex("Patients.PatientCaseItemVariation", new[] { "MasterID" });
            DropIndex("Patients.PatientCaseItemVariation", new[] { "Active" });
            DropIndex("Patients.PatientCaseItemVariation", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseItemVariation", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "SortOrder" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "DisplayName" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "Name" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "Active" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseItemStatus", new[] { "CustomKey" });
            DropIndex("Discounts.PatientCaseItemDiscounts", new[] { "MasterID" });
            DropIndex("Discounts.PatientCaseItemDiscounts", new[] { "DiscountID" });
            DropIndex("Discounts.PatientCaseItemDiscounts", new[] { "Active" });
            DropIndex("Discounts.PatientCaseItemDiscounts", new[] { "UpdatedDate" });
            DropIndex("Discounts.PatientCaseItemDiscounts", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseItemAttribute", new[] { "MasterID" });
            DropIndex("Patients.PatientCaseItemAttribute", new[] { "AttributeID" });
            DropIndex("Patients.PatientCaseItemAttribute", new[] { "Active" });
            DropIndex("Patients.PatientCaseItemAttribute", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseItemAttribute", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseItem", new[] { "VendorProductID" });
            DropIndex("Patients.PatientCaseItem", new[] { "StatusID" });
            DropIndex("Patients.PatientCaseItem", new[] { "MasterID" });
            DropIndex("Patients.PatientCaseItem", new[] { "UserID" });
            DropIndex("Patients.PatientCaseItem", new[] { "ProductID" });
            DropIndex("Patients.PatientCaseItem", new[] { "Name" });
            DropIndex("Patients.PatientCaseItem", new[] { "Active" });
            DropIndex("Patients.PatientCaseItem", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseItem", new[] { "CustomKey" });
            DropIndex("Discounts.PatientCaseDiscounts", new[] { "MasterID" });
            DropIndex("Discounts.PatientCaseDiscounts", new[] { "DiscountID" });
            DropIndex("Discounts.PatientCaseDiscounts", new[] { "Active" });
            DropIndex("Discounts.PatientCaseDiscounts", new[] { "UpdatedDate" });
            DropIndex("Discounts.PatientCaseDiscounts", new[] { "CustomKey" });
            DropIndex("Patients.PatientCaseAttribute", new[] { "MasterID" });
            DropIndex("Patients.PatientCaseAttribute", new[] { "AttributeID" });
            DropIndex("Patients.PatientCaseAttribute", new[] { "Active" });
            DropIndex("Patients.PatientCaseAttribute", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCaseAttribute", new[] { "CustomKey" });
            DropIndex("Patients.PatientCase", new[] { "AccountID" });
            DropIndex("Patients.PatientCase", new[] { "UserID" });
            DropIndex("Patients.PatientCase", new[] { "TypeID" });
            DropIndex("Patients.PatientCase", new[] { "StatusID" });
            DropIndex("Patients.PatientCase", new[] { "ShippingContactID" });
            DropIndex("Patients.PatientCase", new[] { "BillingContactID" });
            DropIndex("Patients.PatientCase", new[] { "Active" });
            DropIndex("Patients.PatientCase", new[] { "UpdatedDate" });
            DropIndex("Patients.PatientCase", new[] { "CustomKey" });
            DropIndex("System.Note", new[] { "PatientCaseID" });
            DropColumn("System.Note", "PatientCaseID");
            DropTable("Products.RecallNotice");
            DropTable("Products.RecallNoticeProduct");
            DropTable("Patients.PatientCaseType");
            DropTable("Patients.PatientCaseStatus");
            DropTable("Patients.PatientCaseItemVariation");
            DropTable("Patients.PatientCaseItemStatus");
            DropTable("Discounts.PatientCaseItemDiscounts");
            DropTable("Patients.PatientCaseItemAttribute");
            DropTable("Patients.PatientCaseItem");
            DropTable("Discounts.PatientCaseDiscounts");
            DropTable("Patients.PatientCaseAttribute");
            DropTable("Patients.PatientCase");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201606301949153_PatientDataAndRecalls"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(PatientDataAndRecalls));
    }
}
