namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;

    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        [Serializable]
        private sealed partial class TableColumnDefinitions
        {
            internal object BuildItemColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 256, unicode: false),
                Description = c.String(unicode: false),
                MetaData = c.String(maxLength: 64, unicode: false),
                AltData = c.String(maxLength: 64, unicode: false),
                MaintenancePath = c.String(maxLength: 256, unicode: false),
                EntityTypeName = c.String(maxLength: 32),
                BaseEntityTypeName = c.String(maxLength: 32),
                SafetyCertificateFile = c.String(maxLength: 255),
                OriginalResidencyCountry = c.String(maxLength: 255),
                RoHSComplianceCode = c.String(maxLength: 255),
                TSCACertification = c.String(maxLength: 100),
                ClassificationCode = c.String(maxLength: 100),
                PackagingClassOfSupply = c.String(maxLength: 100),
                SpecialEnviromentalRequirement = c.String(maxLength: 100),
                HazardClassCode = c.String(maxLength: 50),
                RetailPrice = c.Decimal(precision: 18, scale: 5),
                RetailPromotionPrice = c.Decimal(precision: 18, scale: 5),
                TaxPricingGroupId = c.Int(),
                MinPriceId = c.Int(),
                MaxPriceId = c.Int(),
            };
            internal object BuildContainerColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 256, unicode: false),
                Description = c.String(unicode: false),
                BlobContainerName = c.String(nullable: false, maxLength: 50, unicode: false),
            };
            internal object BuildFirstForeignFileColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 256, unicode: false),
                Description = c.String(unicode: false),
                BlobContainerName = c.String(nullable: false, maxLength: 50, unicode: false),
                ForeignEntityId = c.Int(nullable: false),
            };
            internal object BuildSecondForeignFileColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 256, unicode: false),
                Description = c.String(unicode: false),
                BlobContainerName = c.String(nullable: false, maxLength: 50, unicode: false),
                ForeignEntityId = c.Int(nullable: false),
            };
            internal object BuildDiscountColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 256, unicode: false),
                Description = c.String(unicode: false),
                DiscountPercentage = c.Decimal(nullable: false, precision: 7, scale: 6, storeType: "numeric"),
                VoucherId = c.Int(nullable: false),
            };
            internal object BuildHierarchyColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                FriendlyName = c.String(maxLength: 100),
                DisplayOrder = c.Int(nullable: false),
                ItemLevel = c.Int(nullable: false),
                ItemCount = c.Int(nullable: false),
            };
            internal object BuildNamedColumns(System.Data.Entity.Migrations.Builders.ColumnBuilder c) => new
            {
                Id = c.Int(nullable: false, identity: true),
                Path = c.String(maxLength: 128, unicode: false),
                CreatedOn = c.DateTime(nullable: false, storeType: "smalldatetime"),
                ModifiedOn = c.DateTime(storeType: "smalldatetime"),
                IsActive = c.Boolean(nullable: false),
                Description = c.String(),
                Name = c.String(),
                SortOrder = c.Int(nullable: false),
            };
        }
    }
}
