namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SubscriptionPaymentType : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "Payments.SubscriptionPaymentType",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.CustomKey)
                .Index(t => t.UpdatedDate)
                .Index(t => t.Active)
                .Index(t => t.Name);
            
        }
        
        public override void Down()
        {
            DropIndex("Payments.SubscriptionPaymentType", new[] { "Name" });
            DropIndex("Payments.SubscriptionPaymentType", new[] { "Active" });
            DropIndex("Payments.SubscriptionPaymentType", new[] { "UpdatedDate" });
            DropIndex("Payments.SubscriptionPaymentType", new[] { "CustomKey" });
            DropTable("Payments.SubscriptionPaymentType");
        }
    }
}
