namespace MileTro.DataModel.Migrations
{
	using System;
    using System.Data.Entity;
	using System.Data.Entity.ModelConfiguration;
	using System.Data.Entity.ModelConfiguration.Conventions;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Data.Entity.Migrations.Builders;
	using System.Data.Entity.Migrations.History;
	using System.Data.Entity.Migrations.Model;
	using System.Data.Entity.Core.Metadata.Edm;

    /// <summary>The InitialCreate_4pt2 migration.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : System.Data.Entity.Migrations.DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        /// <summary>The Up function.</summary>
        public override void Up()
        {
            CreateTable(
                "dbo.UserType",
                c => new
                    {
                        International_TypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(),
                        IsDeleted = c.Boolean(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                        Description = c.String(nullable: false),
                        Contact_UserTypeId = c.Int(nullable: false),
                        Account_UserTypeId = c.Int(nullable: false),
                        BillingAccount_UserTypeId = c.Int(nullable: false),
                    });
            CreateTable(
                "dbo.OrderWorkItem",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        StartDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        EndDate = c.DateTime(storeType: "smalldatetime"),
                        OrderId = c.Int(nullable: false),
                        StatusId = c.Int(nullable: false),
                        DueDate = c.DateTime(storeType: "smalldatetime"),
                        AdditionalFeePercent = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Title = c.String(nullable: false),
                        Notes = c.String(),
                        Instructions = c.String(),
                        IsRush = c.Boolean(nullable: false),
                        IsBillable = c.Boolean(nullable: false),
                        OrderFee = c.Decimal(precision: 18, scale: 2),
                        TypeId = c.Int(nullable: false),
                        AssignedUserId = c.Int(),
                        ReviewedByUserId = c.Int(),
                        ParentId = c.Int(),
                        OrderServiceTypeId = c.Int(),
                        UserWorkItemId = c.Int(),
                    });
            CreateTable(
                "dbo.OrderOrderServiceTypeJxref",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        MasterId = c.Int(nullable: false),
                        SlaveId = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                    });
            CreateTable(
                "dbo.UserWorkItem",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false),
                        UpdatedDate = c.DateTime(),
                        Active = c.Boolean(nullable: false),
                    });
            CreateTable(
                "dbo.OrderServiceRate",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                        Rate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        OrderServiceTypeId = c.Int(nullable: false),
                        UserTypeId = c.Int(nullable: false),
                        MinimumQuantity = c.Int(nullable: false),
                        MaximumQuantity = c.Int(nullable: false),
                    });
            CreateTable(
                "dbo.OrderWorkItemType",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    });
            CreateTable(
                "dbo.UserWorkItemType",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomKey = c.String(maxLength: 128, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        UpdatedDate = c.DateTime(storeType: "smalldatetime"),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 256, unicode: false),
                        Description = c.String(unicode: false),
                    });
            AddColumn("dbo.Setting", "LongStringValue", c => c.String());
            AddColumn("dbo.OrderServiceType", "AdditionalFeePercent", c => c.Decimal(precision: 18, scale: 4));
            AddColumn("dbo.OrderServiceType", "OrderFee", c => c.Decimal(precision: 18, scale: 2));
            AddColumn("dbo.OrderServiceType", "DuplicateOfOrderServiceTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.OrderServiceType", "OrderOrderServiceTypeJxrefId", c => c.Int(nullable: false));
            AddColumn("dbo.OrderServiceType", "UserWorkItem_OrderServiceTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.OrderServiceType", "OrderWorkItem_OrderServiceTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.Contact", "UserTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.Account", "UserTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.BillingAccount", "UserTypeId", c => c.Int(nullable: false));
        }

        /// <summary>The Down function.</summary>
        public override void Down()
        {
            DropColumn("dbo.BillingAccount", "UserTypeId");
            DropColumn("dbo.Account", "UserTypeId");
            DropColumn("dbo.Contact", "UserTypeId");
            DropColumn("dbo.OrderServiceType", "OrderWorkItem_OrderServiceTypeId");
            DropColumn("dbo.OrderServiceType", "UserWorkItem_OrderServiceTypeId");
            DropColumn("dbo.OrderServiceType", "OrderOrderServiceTypeJxrefId");
            DropColumn("dbo.OrderServiceType", "DuplicateOfOrderServiceTypeId");
            DropColumn("dbo.OrderServiceType", "OrderFee");
            DropColumn("dbo.OrderServiceType", "AdditionalFeePercent");
            DropColumn("dbo.Setting", "LongStringValue");
            DropTable("dbo.UserWorkItemType");
            DropTable("dbo.OrderWorkItemType");
            DropTable("dbo.OrderServiceRate");
            DropTable("dbo.UserWorkItem");
            DropTable("dbo.OrderOrderServiceTypeJxref");
            DropTable("dbo.OrderWorkItem");
            DropTable("dbo.UserType");
        }
    }
}
