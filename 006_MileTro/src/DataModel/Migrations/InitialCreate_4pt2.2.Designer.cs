namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        private void CreateCalendarEventProps()
        {
            CreateTable(
                "AlternateKey_NaturalKey_String",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        IndexRequestedBy = c.String(maxLength: 256, unicode: false),
                        FinishedSearchIndexingBy = c.String(unicode: false),
                        Deleted = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        ModifiedOnPosition = c.Boolean(),
                        Int32Position = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.pk);
            
            CreateTable(
                "AlternateKey_NaturalKey_HistorySample",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        IndexRequestedBy = c.String(maxLength: 256, unicode: false),
                        FinishedSearchIndexingBy = c.String(unicode: false),
                        ChangeType = c.Int(),
                        BatchChangeType = c.Int(),
                    })
                .PrimaryKey(t => t.pk);
            
            CreateTable(
                "AlternateKey_NaturalKey_AllProperties",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        IndexRequestedBy = c.String(maxLength: 256, unicode: false),
                        FinishedSearchIndexingBy = c.String(unicode: false),
                        RawAttributeData = c.String(maxLength: 2500),
                        CustomPropertiesCount = c.Int(),
                    })
                .PrimaryKey(t => t.pk);
            
            CreateTable(
                "AlternateKey_NaturalKey_SubProperties",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        IndexRequestedBy = c.String(maxLength: 256, unicode: false),
                        FinishedSearchIndexingBy = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.pk);
            
            CreateTable(
                "AlternateKey_NaturalKey_Pricing",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        IndexRequestedBy = c.String(maxLength: 256, unicode: false),
                        FinishedSearchIndexingBy = c.String(unicode: false),
                        Code = c.String(maxLength: 255),
                        Summary = c.String(unicode: false),
                        ShortDescription = c.String(maxLength: 1000, unicode: false),
                        BasePrice = c.Decimal(precision: 18, scale: 4, storeType: "numeric"),
                        SalePrice = c.Decimal(precision: 18, scale: 4),
                        ReducedPrice = c.Decimal(precision: 18, scale: 4),
                        Weight = c.Decimal(precision: 18, scale: 4),
                        IsVisible = c.Boolean(nullable: false),
                        IsDiscontinued = c.Boolean(),
                        IsTaxable = c.Boolean(),
                        IsFreeShipping = c.Boolean(),
                        AllowBackOrder = c.Boolean(),
                        Depth = c.Decimal(precision: 18, scale: 4),
                        AvailableStartDate = c.DateTime(storeType: "smalldatetime"),
                        AvailableEndDate = c.DateTime(storeType: "smalldatetime"),
                        MetaKeywords = c.String(maxLength: 1000, unicode: false),
                        MetaTitle = c.String(maxLength: 300, unicode: false),
                        SeoUrl = c.String(maxLength: 300, unicode: false),
                        MinimumQuantity = c.Int(),
                        MaximumQuantity = c.Int(),
                        SortOrder = c.Int(),
                        PackageId = c.Int(),
                    })
                .PrimaryKey(t => t.pk);
            
            CreateTable(
                "AlternateKey_NaturalKey_Counts",
                c => new
                    {
                        pk = c.Int(nullable: false, identity: true),
                        PropertyName = c.String(maxLength: 128, unicode: false),
                        Value1 = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        Value2 = c.DateTime(storeType: "smalldatetime"),
                        FinishedSearchIndexing = c.Boolean(nullable: false),
                        MasterId = c.Int(nullable: false),
                        SlaveId = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.pk);
        }
    }
}
