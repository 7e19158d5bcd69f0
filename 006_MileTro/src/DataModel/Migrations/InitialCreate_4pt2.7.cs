namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Attributes",
                c => new
                    {
                        AttributeId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        AttributeGroupId = c.Int(nullable: false),
                        AttributeTypeId = c.Int(),
                        DisplayOrderBy = c.Int(nullable: false),
                        CreatedByUserId = c.Int(),
                        ExtendedProperties = c.Int(),
                    })
                .PrimaryKey(t => t.AttributeId)
                .ForeignKey("dbo.AttributeGroups", t => t.AttributeGroupId)
                .ForeignKey("dbo.AttributeTypes", t => t.AttributeTypeId)
                .Index(t => t.AttributeGroupId)
                .Index(t => t.AttributeTypeId);
            
            CreateTable(
                "dbo.AttributeGroups",
                c => new
                    {
                        AttributeGroupId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        DisplayOrderBy = c.Int(nullable: false),
                        Price = c.Decimal(precision: 8, scale: 2),
                        StartDate = c.DateTime(storeType: "smalldatetime"),
                        EndDate = c.DateTime(storeType: "smalldatetime"),
                        AttributeTypeId = c.Int(nullable: false),
                        CreatedByUserId = c.Int(nullable: false),
                        ExtendedProperties = c.Int(),
                    })
                .PrimaryKey(t => t.AttributeGroupId);
            
            CreateTable(
                "dbo.AttributeTypes",
                c => new
                    {
                        AttributeTypeId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        SeoKeyword = c.String(nullable: false, maxLength: 1000),
                        MinimumDecimal = c.Decimal(nullable: false, precision: 18, scale: 4),
                        MaximumDecimal = c.Decimal(nullable: false, precision: 18, scale: 4),
                        DefaultValue = c.String(nullable: false),
                        RequireConfirmation = c.Boolean(nullable: false),
                        ControlTypeId = c.Int(nullable: false),
                        ExtendedProperties = c.Int(),
                    })
                .PrimaryKey(t => t.AttributeTypeId);
            
            CreateTable(
                "dbo.AttributeGroupAttributes",
                c => new
                    {
                        AttributeGroupAttributeId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        IsRequired = c.Boolean(nullable: false),
                        AttributeGroupId = c.Int(nullable: false),
                        AttributeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AttributeGroupAttributeId);
            
            CreateTable(
                "dbo.AttributeFiles",
                c => new
                    {
                        AttributeFileId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        FileName = c.String(),
                        FilePath = c.String(),
                        FileSizeBytes = c.Int(),
                        MimeType = c.String(maxLength: 100),
                        UploadedDate = c.DateTime(storeType: "smalldatetime"),
                        Extension = c.String(maxLength: 100),
                        Author = c.String(maxLength: 100),
                        AttributeId = c.Int(nullable: false),
                        ExtendedProperties = c.Int(),
                    })
                .PrimaryKey(t => t.AttributeFileId);
            
            CreateTable(
                "dbo.AttributeSettings",
                c => new
                    {
                        AttributeId = c.Int(nullable: false),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        MinimumLength = c.Int(nullable: false),
                        MaximumLength = c.Int(nullable: false),
                        ExtendedProperties = c.Int(),
                    })
                .PrimaryKey(t => t.AttributeId);
            
            CreateTable(
                "dbo.AttributeValidations",
                c => new
                    {
                        AttributeValidationId = c.Int(nullable: false, identity: true),
                        SystemGuid = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        ValidationFunctionName = c.String(nullable: false),
                        IsSearchable = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AttributeValidationId);

        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Attributes", "AttributeTypeId", "dbo.AttributeTypes");
            DropForeignKey("dbo.Attributes", "AttributeGroupId", "dbo.AttributeGroups");
            DropIndex("dbo.Attributes", new[] { "AttributeTypeId" });
            DropIndex("dbo.Attributes", new[] { "AttributeGroupId" });
            DropTable("dbo.AttributeValidations");
            DropTable("dbo.AttributeSettings");
            DropTable("dbo.AttributeFiles");
            DropTable("dbo.AttributeGroupAttributes");
            DropTable("dbo.AttributeTypes");
            DropTable("dbo.AttributeGroups");
            DropTable("dbo.Attributes");
        }
    }
}
