namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SubscriptionColumns : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("Payments.Subscription", "Name", c => c.String(maxLength: 256, unicode: false));
            AddColumn("Payments.Subscription", "Description", c => c.String(unicode: false));
            AddColumn("Payments.Subscription", "SubscriptionPaymentTypeID", c => c.Int());
            CreateIndex("Payments.Subscription", "Name");
            CreateIndex("Payments.Subscription", "SubscriptionPaymentTypeID");
            AddForeignKey("Payments.Subscription", "SubscriptionPaymentTypeID", "Payments.SubscriptionPaymentType", "ID");
        }
        
        public override void Down()
        {
            DropForeignKey("Payments.Subscription", "SubscriptionPaymentTypeID", "Payments.SubscriptionPaymentType");
            DropIndex("Payments.Subscription", new[] { "SubscriptionPaymentTypeID" });
            DropIndex("Payments.Subscription", new[] { "Name" });
            DropColumn("Payments.Subscription", "SubscriptionPaymentTypeID");
            DropColumn("Payments.Subscription", "Description");
            DropColumn("Payments.Subscription", "Name");
        }
    }
}
