namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate_4pt2));
        
        string IMigrationMetadata.Id
        {
            get { return "201611090643519_InitialCreate_4pt2"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.FinderLog",
                c => new
                {
                    FinderLogID = c.Int(nullable: false, identity: true),
                    FinderLogGuid = c.String(maxLength: 128, storeType: "nvarchar", annotations: new Dictionary<string, AnnotationValues>{ { "DynamicFilter_FinderLog_BrandFilter", new AnnotationValues(oldValue: null, newValue: "EntityFramework.DynamicFilters.DynamicFilterDefinition") } }),
                    CreateDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    UpdateDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    IsActive = c.Boolean(nullable: false),
                    Phrase = c.String(maxLength: 256, storeType: "nvarchar"),
                    Url = c.String(storeType: "nvarchar"),
                    UserAgent = c.String(storeType: "nvarchar"),
                    CreatedBy = c.Int(nullable: false),
                    CreatedOn = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    LastUpdateBy = c.String(storeType: "nvarchar"),
                    LastUpdateOn = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    AccountID = c.Int(),
                    AuditStateID = c.Int(nullable: false),
                    BrandID = c.Int(nullable: false),
                },
                annotations: new Dictionary<string, object>
                {
                    { "DynamicFilter_FinderLog_BrandFilter", "EntityFramework.DynamicFilters.DynamicFilterDefinition" },
                })
                .PrimaryKey(t => t.FinderLogID)
                .ForeignKey("dbo.Account", t => t.AccountID)
                .ForeignKey("dbo.AuditState", t => t.AuditStateID)
                .ForeignKey("dbo.Brand", t => t.BrandID, cascadeDelete: false)
                .Index(t => t.FinderLogGuid, unique: true, name: "IX_FinderLogGuid")
                .Index(t => t.AccountID)
                .Index(t => t.AuditStateID)
                .Index(t => t.BrandID);
            
            CreateTable(
                "dbo.FinderLogItem",
                c => new
                {
                    FinderLogItemID = c.Int(nullable: false, identity: true),
                    FinderLogItemGuid = c.String(maxLength: 128, storeType: "nvarchar"),
                    CreateDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    UpdateDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    IsActive = c.Boolean(nullable: false),
                    Target = c.String(maxLength: 256, storeType: "nvarchar"),
                    TargetFriendly = c.String(maxLength: 256, storeType: "nvarchar"),
                    CreatedBy = c.Int(nullable: false),
                    CreatedOn = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    LastUpdateBy = c.String(storeType: "nvarchar"),
                    LastUpdateOn = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                    AuditStateID = c.Int(nullable: false),
                    FinderLog_FinderLogID = c.Int(),
                },
                annotations: new Dictionary<string, object>
                {
                    { "DynamicFilter_FinderLogItem_BrandFilter", "EntityFramework.DynamicFilters.DynamicFilterDefinition" },
                })
                .PrimaryKey(t => t.FinderLogItemID)
                .ForeignKey("dbo.AuditState", t => t.AuditStateID)
                .ForeignKey("dbo.FinderLog", t => t.FinderLog_FinderLogID)
                .Index(t => t.AuditStateID)
                .Index(t => t.FinderLog_FinderLogID);
            
            AddColumn("dbo.Account", "Badge", c => c.String());
            AddColumn("dbo.Account", "AccountTitleID", c => c.Int());
            Sql("UPDATE dbo.Account SET AccountTitleID = (SELECT MIN(AccountTitleID) FROM dbo.AccountTitle) WHERE AccountTitleID IS NULL");
            AlterColumn("dbo.Account", "AccountTitleID", c => c.Int(nullable: false));
            CreateIndex("dbo.Account", "AccountTitleID");
            AddForeignKey("dbo.Account", "AccountTitleID", "dbo.AccountTitle", "AccountTitleID", cascadeDelete: false);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Account", "AccountTitleID", "dbo.AccountTitle");
            DropForeignKey("dbo.FinderLogItem", "FinderLog_FinderLogID", "dbo.FinderLog");
            DropForeignKey("dbo.FinderLogItem", "AuditStateID", "dbo.AuditState");
            DropForeignKey("dbo.FinderLog", "BrandID", "dbo.Brand");
            DropForeignKey("dbo.FinderLog", "AuditStateID", "dbo.AuditState");
            DropForeignKey("dbo.FinderLog", "AccountID", "dbo.Account");
            DropIndex("dbo.Account", new[] { "AccountTitleID" });
            DropIndex("dbo.FinderLogItem", new[] { "FinderLog_FinderLogID" });
            DropIndex("dbo.FinderLogItem", new[] { "AuditStateID" });
            DropIndex("dbo.FinderLog", "IX_FinderLogGuid");
            DropIndex("dbo.FinderLog", new[] { "BrandID" });
            DropIndex("dbo.FinderLog", new[] { "AuditStateID" });
            DropIndex("dbo.FinderLog", new[] { "AccountID" });
            DropColumn("dbo.Account", "AccountTitleID");
            DropColumn("dbo.Account", "Badge");
            DropTable("dbo.FinderLogItem",
                removedAnnotations: new Dictionary<string, Object>
                {
                    { "DynamicFilter_FinderLogItem_BrandFilter", "EntityFramework.DynamicFilters.DynamicFilterDefinition" },
                });
            DropTable("dbo.FinderLog",
                removedAnnotations: new Dictionary<string, Object>
                {
                    { "DynamicFilter_FinderLog_BrandFilter", "EntityFramework.DynamicFilters.DynamicFilterDefinition" },
                });
        }
    }
}
