namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SalesOverhaulPt1 : DbMigration, IMigrationMetadata
    {
        
        
        public override void Up()
        {
            CreateTable(
                "dbo.AccountReferrals",
                c => new
                    {
                        AccountReferralId = c.Int(nullable: false, identity: true),
                        AccountId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                        Note = c.String(maxLength: 1000),
                        ReferralCode = c.String(maxLength: 256, fixedLength: true),
                        DiscountPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AppliesToOrder = c.Boolean(nullable: false),
                        AppliesToSubscriptionRenewal = c.Boolean(nullable: false),
                        AppliesToRepeatCustomer = c.Boolean(nullable: false),
                        AppliesToSubscriptionSetupOnly = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AccountReferralId)
                .ForeignKey("dbo.Accounts", t => t.AccountId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .Index(t => t.AccountId)
                .Index(t => t.PersonId);
            
            CreateTable(
                "dbo.AffiliateReferrals",
                c => new
                    {
                        AffiliateReferralId = c.Int(nullable: false, identity: true),
                        AffiliateId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                        Note = c.String(maxLength: 2500),
                        ReferralCode = c.String(maxLength: 256, fixedLength: true),
                        DiscountPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AppliesToOrder = c.Boolean(nullable: false),
                        AppliesToSubscriptionRenewal = c.Boolean(nullable: false),
                        AppliesToRepeatCustomer = c.Boolean(nullable: false),
                        AppliesToSubscriptionSetupOnly = c.Boolean(nullable: false),
                        IsWalkIn = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AffiliateReferralId)
                .ForeignKey("dbo.Affiliates", t => t.AffiliateId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .Index(t => t.AffiliateId)
                .Index(t => t.PersonId);
            
            CreateTable(
                "dbo.CommissionBatches",
                c => new
                    {
                        CommissionBatchId = c.Int(nullable: false, identity: true),
                        Comments = c.String(maxLength: 100),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionBatchId);
            
            CreateTable(
                "dbo.CommissionCalculations",
                c => new
                    {
                        CommissionCalculationId = c.Int(nullable: false, identity: true),
                        CommissionBatchId = c.Int(nullable: false),
                        TransactionLineId = c.Int(nullable: false),
                        CommissionSettingsHistorySnapshotId = c.Int(nullable: false),
                        TransactionLineTypeSnapshot = c.Int(nullable: false),
                        IsProfitSharingCommission = c.Boolean(nullable: false),
                        AmountBase = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AmountBaseAdjustments = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AmountBaseAfterAdjustments = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Comment = c.String(maxLength: 100),
                    })
                .PrimaryKey(t => t.CommissionCalculationId)
                .ForeignKey("dbo.CommissionBatches", t => t.CommissionBatchId)
                .ForeignKey("dbo.CommissionSettingsHistorySnapshots", t => t.CommissionSettingsHistorySnapshotId)
                .ForeignKey("dbo.Carts", t => t.TransactionLineId)
                .Index(t => t.CommissionBatchId)
                .Index(t => t.TransactionLineId)
                .Index(t => t.CommissionSettingsHistorySnapshotId);
            
            CreateTable(
                "dbo.CommissionPayees",
                c => new
                    {
                        CommissionPayeeId = c.Int(nullable: false, identity: true),
                        CommissionBatchId = c.Int(nullable: false),
                        TransactionLineId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                        PayeeTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionPayeeId)
                .ForeignKey("dbo.CommissionBatches", t => t.CommissionBatchId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.CommissionPayeeTypesLu", t => t.PayeeTypeId)
                .ForeignKey("dbo.Carts", t => t.TransactionLineId)
                .Index(t => t.CommissionBatchId)
                .Index(t => t.TransactionLineId)
                .Index(t => t.PersonId)
                .Index(t => t.PayeeTypeId);
            
            CreateTable(
                "dbo.CommissionPayeeCalculations",
                c => new
                    {
                        CommissionPayeeCalculationId = c.Int(nullable: false, identity: true),
                        CommissionBatchId = c.Int(nullable: false),
                        TransactionLineId = c.Int(nullable: false),
                        CommissionPayeeId = c.Int(nullable: false),
                        CommissionSettingsHistorySnapshotId = c.Int(nullable: false),
                        CommissionTierSnapshotId = c.Int(nullable: false),
                        PayerAffiliateLevelSnapshot = c.Int(nullable: false),
                        PayeeSalesRoleTypeSnapshot = c.Int(nullable: false),
                        TransactionLineTypeSnapshot = c.Int(nullable: false),
                        PayeeAffiliateLevelSnapshot = c.Int(nullable: false),
                        TransactionLineTotalTierLevels = c.Int(nullable: false),
                        SalesRoleTypeCommissionRate = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AffiliateLevelCommissionRate = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AmountBaseAfterAdjustments = c.Decimal(nullable: false, precision: 18, scale: 2),
                        SalesRoleTypeCommissionRateUsed = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AffiliateLevelCommissionRateUsed = c.Decimal(nullable: false, precision: 18, scale: 4),
                        AmountBaseAfterSalesRoleTypeCommissionRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AmountBaseAfterAffiliateLevelCommissionRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Comment = c.String(maxLength: 1000),
                    })
                .PrimaryKey(t => t.CommissionPayeeCalculationId)
                .ForeignKey("dbo.CommissionBatches", t => t.CommissionBatchId)
                .ForeignKey("dbo.CommissionPayees", t => t.CommissionPayeeId)
                .ForeignKey("dbo.CommissionSettingsHistorySnapshots", t => t.CommissionSettingsHistorySnapshotId)
                .ForeignKey("dbo.Carts", t => t.TransactionLineId)
                .Index(t => t.CommissionBatchId)
                .Index(t => t.TransactionLineId)
                .Index(t => t.CommissionPayeeId)
                .Index(t => t.CommissionSettingsHistorySnapshotId);
            
            CreateTable(
                "dbo.CommissionSettingsHistorySnapshots",
                c => new
                    {
                        CommissionSettingsHistorySnapshotId = c.Int(nullable: false, identity: true),
                        CommissionSettingsHistoryId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        ProfitSharingBaseAmount = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.CommissionSettingsHistorySnapshotId);
            
            CreateTable(
                "dbo.CommissionTransactionTypeSnapshots",
                c => new
                    {
                        CommissionTransactionTypeSnapshotId = c.Int(nullable: false, identity: true),
                        CommissionSettingsHistorySnapshotId = c.Int(nullable: false),
                        TransactionLineTypeSnapshot = c.Int(nullable: false),
                        InclusionStatusTypeSnapshot = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionTransactionTypeSnapshotId)
                .ForeignKey("dbo.CommissionSettingsHistorySnapshots", t => t.CommissionSettingsHistorySnapshotId)
                .Index(t => t.CommissionSettingsHistorySnapshotId);
            
            CreateTable(
                "dbo.CommissionReferrals",
                c => new
                    {
                        CommissionReferralId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        WatchReferralCodeTypeId = c.Int(nullable: false),
                        ReferralCode = c.String(nullable: false, maxLength: 256, fixedLength: true),
                        Note = c.String(maxLength: 2500),
                        IsAdminReferralCode = c.Boolean(nullable: false),
                        DiscountPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AppliesToOrder = c.Boolean(nullable: false),
                        AppliesToSubscriptionRenewal = c.Boolean(nullable: false),
                        AppliesToRepeatCustomer = c.Boolean(nullable: false),
                        AppliesToSubscriptionSetupOnly = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionReferralId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.CommissionReferralCodeTypesLu", t => t.WatchReferralCodeTypeId)
                .Index(t => t.PersonId)
                .Index(t => t.WatchReferralCodeTypeId);
            
            CreateTable(
                "dbo.CommissionReferralCodeTypesLu",
                c => new
                    {
                        CommissionReferralCodeTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 256),
                        DisplayOrder = c.Int(nullable: false),
                        IsSystem = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionReferralCodeTypeId);
            
            CreateTable(
                "dbo.CommissionRateTiers",
                c => new
                    {
                        CommissionRateTierId = c.Int(nullable: false, identity: true),
                        PercentValue = c.Decimal(nullable: false, precision: 18, scale: 4),
                        ReferencedTransactionLineTierLevel = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionRateTierId);
            
            CreateTable(
                "dbo.CommissionSettings",
                c => new
                    {
                        CommissionSettingsId = c.Int(nullable: false, identity: true),
                        ProfitSharingBaseAmount = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.CommissionSettingsId);
            
            CreateTable(
                "dbo.CommissionSettingsHistory",
                c => new
                    {
                        CommissionSettingsHistoryId = c.Int(nullable: false),
                        EffectiveStartTimeUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        EffectiveEndTimeUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionSettingsHistoryId)
                .ForeignKey("dbo.CommissionSettings", t => t.CommissionSettingsHistoryId)
                .Index(t => t.CommissionSettingsHistoryId);
            
            CreateTable(
                "dbo.CommissionSettingsHistoryTransactionTypes",
                c => new
                    {
                        CommissionSettingsHistoryTransactionTypeId = c.Int(nullable: false, identity: true),
                        CommissionSettingsHistoryId = c.Int(nullable: false),
                        TransactionLineTypeId = c.Int(nullable: false),
                        InclusionStatusTypeId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionSettingsHistoryTransactionTypeId)
                .ForeignKey("dbo.CommissionSettingsHistory", t => t.CommissionSettingsHistoryId)
                .Index(t => t.CommissionSettingsHistoryId);
            
            CreateTable(
                "dbo.CommissionSettingsHistoryTransactionTypeSalesRoles",
                c => new
                    {
                        CommissionSettingsHistoryTransactionTypeSalesRoleId = c.Int(nullable: false, identity: true),
                        CommissionSettingsHistoryTransactionTypeId = c.Int(nullable: false),
                        SalesRoleTypeId = c.Int(nullable: false),
                        CommissionRatePercent = c.Decimal(nullable: false, precision: 18, scale: 4),
                        DisplayOrder = c.Int(nullable: false),
                        CommissionTierPlacementTypeId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionSettingsHistoryTransactionTypeSalesRoleId)
                .ForeignKey("dbo.CommissionSettingsHistoryTransactionTypes", t => t.CommissionSettingsHistoryTransactionTypeId)
                .ForeignKey("dbo.SalesRoleTypesLu", t => t.SalesRoleTypeId)
                .Index(t => t.CommissionSettingsHistoryTransactionTypeId)
                .Index(t => t.SalesRoleTypeId);
            
            CreateTable(
                "dbo.SalesRoleTypes",
                c => new
                    {
                        SalesRoleTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 256),
                        DisplayOrder = c.Int(nullable: false),
                        IsSystem = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        PersonType_PersonTypeId = c.Int(),
                    })
                .PrimaryKey(t => t.SalesRoleTypeId)
                .ForeignKey("dbo.PersonTypesLu", t => t.PersonType_PersonTypeId)
                .Index(t => t.PersonType_PersonTypeId);
            
            CreateTable(
                "dbo.CommissionSettingsSalesRoleTypeRates",
                c => new
                    {
                        CommissionSettingsSalesRoleTypeRateId = c.Int(nullable: false, identity: true),
                        CommissionSettingsHistoryId = c.Int(nullable: false),
                        SalesRoleTypeId = c.Int(nullable: false),
                        TransactionLineTypeId = c.Int(nullable: false),
                        CommissionRatePercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        DisplayOrder = c.Int(nullable: false),
                        CommissionTierPlacementTypeId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        CreatedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false, storeType: "smalldatetime"),
                        ModifiedByUserId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CommissionSettingsSalesRoleTypeRateId)
                .ForeignKey("dbo.CommissionSettingsHistory", t => t.CommissionSettingsHistoryId)
                .ForeignKey("dbo.TransactionLineTypes", t => t.TransactionLineTypeId)
                .ForeignKey("dbo.SalesRoleTypesLu", t => t.SalesRoleTypeId)
                .Index(t => t.CommissionSettingsHistoryId)
                .Index(t => t.SalesRoleTypeId)
                .Index(t => t.TransactionLineTypeId);
            
            CreateTable(
                "dbo.TransactionLineTypes",
                c => new
                    {
                        TransactionLineTypeId = c.Int(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 256),
                        CommissionTransactionTypeInclusionId = c.Int(),
                        ChargeTypeId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        IsSystem = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        ProductType_ProductTypeId = c.Int(),
                    })
                .PrimaryKey(t => t.TransactionLineTypeId)
                .ForeignKey("dbo.ProductTypes", t => t.ProductType_ProductTypeId)
                .ForeignKey("dbo.ChargeTypesLu", t => t.ChargeTypeId)
                .Index(t => t.ChargeTypeId)
                .Index(t => t.ProductType_ProductTypeId);
            
            CreateTable(
                "dbo.ProductTypes",
                c => new
                    {
                        ProductTypeId = c.Int(nullable: false),
                        ShippingRequired = c.Boolean(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 256),
                        DisplayOrder = c.Int(nullable: false),
                        IsSystem = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ProductTypeId)
                .ForeignKey("dbo.ProductTypes", t => t.ProductTypeId)
                .Index(t => t.ProductTypeId);
            
            CreateTable(
                "dbo.TransactionLineTravelerDetails",
                c => new
                    {
                        TransactionLineTravelerDetailId = c.Int(nullable: false, identity: true),
                        TransactionLineId = c.Int(nullable: false),
                        Weight = c.Decimal(precision: 18, scale: 4),
                        LengthIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        WidthIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        HeightIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        LengthCM = c.Decimal(nullable: false, precision: 18, scale: 4),
                        WidthCM = c.Decimal(nullable: false, precision: 18, scale: 4),
                        HeightCM = c.Decimal(nullable: false, precision: 18, scale: 4),
                        GirthIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        VolumeIn = c.Decimal(nullable: false, precision: 18, scale: 4),
                        GirthCM = c.Decimal(nullable: false, precision: 18, scale: 4),
                        VolumeCM = c.Decimal(nullable: false, precision: 18, scale: 4),
                        TotalCost = c.String(nullable: false, maxLength: 50),
                        RateType = c.String(maxLength: 50),
                        ProviderRateId = c.String(nullable: false, maxLength: 100),
                        ProviderRateIdUserSelected = c.String(nullable: false, maxLength: 100),
                        FlatRateBoxName = c.String(maxLength: 50),
                        SmartPostHubId = c.String(maxLength: 50),
                        SmartPostHubName = c.String(maxLength: 100),
                        OrderingDeadline = c.DateTime(storeType: "smalldatetime"),
                        ProviderRateIdRecommender = c.String(maxLength: 100),
                        ResidentialAddress = c.Boolean(nullable: false),
                        SignatureService = c.Boolean(nullable: false),
                        SignatureServiceCost = c.String(maxLength: 50),
                        QuoteNumber = c.String(maxLength: 50),
                        MinimumProfitPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CarrierFSC = c.Decimal(precision: 18, scale: 4),
                        RecipientFSC = c.Decimal(precision: 18, scale: 4),
                    })
                .PrimaryKey(t => t.TransactionLineTravelerDetailId)
                .ForeignKey("dbo.Carts", t => t.TransactionLineId)
                .Index(t => t.TransactionLineId);
            
            CreateTable(
                "dbo.WatchReferralCodeTypes",
                c => new
                    {
                        WatchReferralCodeTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 256),
                        DisplayOrder = c.Int(nullable: false),
                        IsSystem = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.WatchReferralCodeTypeId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ProductTypes", "ProductTypeId", "dbo.ProductTypes");
            DropForeignKey("dbo.TransactionLineTravelerDetails", "TransactionLineId", "dbo.Carts");
            DropForeignKey("dbo.TransactionLineTypes", "ChargeTypeId", "dbo.ChargeTypesLu");
            DropForeignKey("dbo.TransactionLineTypes", "ProductType_ProductTypeId", "dbo.ProductTypes");
            DropForeignKey("dbo.CommissionCalculations", "TransactionLineId", "dbo.Carts");
            DropForeignKey("dbo.CommissionPayees", "TransactionLineId", "dbo.Carts");
            DropForeignKey("dbo.CommissionPayeeCalculations", "TransactionLineId", "dbo.Carts");
            DropForeignKey("dbo.CommissionPayeeCalculations", "CommissionSettingsHistorySnapshotId", "dbo.CommissionSettingsHistorySnapshots");
            DropForeignKey("dbo.CommissionPayeeCalculations", "CommissionPayeeId", "dbo.CommissionPayees");
            DropForeignKey("dbo.CommissionPayeeCalculations", "CommissionBatchId", "dbo.CommissionBatches");
            DropForeignKey("dbo.CommissionPayees", "PayeeTypeId", "dbo.CommissionPayeeTypesLu");
            DropForeignKey("dbo.CommissionPayees", "PersonId", "dbo.People");
            DropForeignKey("dbo.SalesRoleTypes", "PersonType_PersonTypeId", "dbo.PersonTypesLu");
            DropForeignKey("dbo.CommissionSettingsSalesRoleTypeRates", "SalesRoleTypeId", "dbo.SalesRoleTypesLu");
            DropForeignKey("dbo.CommissionSettingsSalesRoleTypeRates", "TransactionLineTypeId", "dbo.TransactionLineTypes");
            DropForeignKey("dbo.CommissionSettingsSalesRoleTypeRates", "CommissionSettingsHistoryId", "dbo.CommissionSettingsHistory");
            DropForeignKey("dbo.CommissionSettingsHistoryTransactionTypeSalesRoles", "SalesRoleTypeId", "dbo.SalesRoleTypesLu");
            DropForeignKey("dbo.CommissionSettingsHistoryTransactionTypeSalesRoles", "CommissionSettingsHistoryTransactionTypeId", "dbo.CommissionSettingsHistoryTransactionTypes");
            DropForeignKey("dbo.CommissionSettingsHistoryTransactionTypes", "CommissionSettingsHistoryId", "dbo.CommissionSettingsHistory");
            DropForeignKey("dbo.CommissionSettingsHistory", "CommissionSettingsHistoryId", "dbo.CommissionSettings");
            DropForeignKey("dbo.CommissionTransactionTypeSnapshots", "CommissionSettingsHistorySnapshotId", "dbo.CommissionSettingsHistorySnapshots");
            DropForeignKey("dbo.CommissionCalculations", "CommissionSettingsHistorySnapshotId", "dbo.CommissionSettingsHistorySnapshots");
            DropForeignKey("dbo.CommissionCalculations", "CommissionBatchId", "dbo.CommissionBatches");
            DropForeignKey("dbo.CommissionPayees", "CommissionBatchId", "dbo.CommissionBatches");
            DropForeignKey("dbo.CommissionReferrals", "WatchReferralCodeTypeId", "dbo.CommissionReferralCodeTypesLu");
            DropForeignKey("dbo.CommissionReferrals", "PersonId", "dbo.People");
            DropForeignKey("dbo.AffiliateReferrals", "PersonId", "dbo.People");
            DropForeignKey("dbo.AffiliateReferrals", "AffiliateId", "dbo.Affiliates");
            DropForeignKey("dbo.AccountReferrals", "PersonId", "dbo.People");
            DropForeignKey("dbo.AccountReferrals", "AccountId", "dbo.Accounts");
            DropIndex("dbo.ProductTypes", new[] { "ProductTypeId" });
            DropIndex("dbo.TransactionLineTravelerDetails", new[] { "TransactionLineId" });
            DropIndex("dbo.TransactionLineTypes", new[] { "ProductType_ProductTypeId" });
            DropIndex("dbo.TransactionLineTypes", new[] { "ChargeTypeId" });
            DropIndex("dbo.CommissionSettingsSalesRoleTypeRates", new[] { "TransactionLineTypeId" });
            DropIndex("dbo.CommissionSettingsSalesRoleTypeRates", new[] { "SalesRoleTypeId" });
            DropIndex("dbo.CommissionSettingsSalesRoleTypeRates", new[] { "CommissionSettingsHistoryId" });
            DropIndex("dbo.SalesRoleTypes", new[] { "PersonType_PersonTypeId" });
            DropIndex("dbo.CommissionSettingsHistoryTransactionTypeSalesRoles", new[] { "SalesRoleTypeId" });
            DropIndex("dbo.CommissionSettingsHistoryTransactionTypeSalesRoles", new[] { "CommissionSettingsHistoryTransactionTypeId" });
            DropIndex("dbo.CommissionSettingsHistoryTransactionTypes", new[] { "CommissionSettingsHistoryId" });
            DropIndex("dbo.CommissionSettingsHistory", new[] { "CommissionSettingsHistoryId" });
            DropIndex("dbo.CommissionTransactionTypeSnapshots", new[] { "CommissionSettingsHistorySnapshotId" });
            DropIndex("dbo.CommissionReferrals", new[] { "WatchReferralCodeTypeId" });
            DropIndex("dbo.CommissionReferrals", new[] { "PersonId" });
            DropIndex("dbo.CommissionPayeeCalculations", new[] { "CommissionSettingsHistorySnapshotId" });
            DropIndex("dbo.CommissionPayeeCalculations", new[] { "CommissionPayeeId" });
            DropIndex("dbo.CommissionPayeeCalculations", new[] { "TransactionLineId" });
            DropIndex("dbo.CommissionPayeeCalculations", new[] { "CommissionBatchId" });
            DropIndex("dbo.CommissionPayees", new[] { "PayeeTypeId" });
            DropIndex("dbo.CommissionPayees", new[] { "PersonId" });
            DropIndex("dbo.CommissionPayees", new[] { "TransactionLineId" });
            DropIndex("dbo.CommissionPayees", new[] { "CommissionBatchId" });
            DropIndex("dbo.CommissionCalculations", new[] { "CommissionSettingsHistorySnapshotId" });
            DropIndex("dbo.CommissionCalculations", new[] { "TransactionLineId" });
            DropIndex("dbo.CommissionCalculations", new[] { "CommissionBatchId" });
            DropIndex("dbo.AffiliateReferrals", new[] { "PersonId" });
            DropIndex("dbo.AffiliateReferrals", new[] { "AffiliateId" });
            DropIndex("dbo.AccountReferrals", new[] { "PersonId" });
            DropIndex("dbo.AccountReferrals", new[] { "AccountId" });
            DropTable("dbo.WatchReferralCodeTypes");
            DropTable("dbo.TransactionLineTravelerDetails");
            DropTable("dbo.ProductTypes");
            DropTable("dbo.TransactionLineTypes");
            DropTable("dbo.CommissionSettingsSalesRoleTypeRates");
            DropTable("dbo.SalesRoleTypes");
            DropTable("dbo.CommissionSettingsHistoryTransactionTypeSalesRoles");
            DropTable("dbo.CommissionSettingsHistoryTransactionTypes");
            DropTable("dbo.CommissionSettingsHistory");
            DropTable("dbo.CommissionSettings");
            DropTable("dbo.CommissionRateTiers");
            DropTable("dbo.CommissionReferralCodeTypesLu");
            DropTable("dbo.CommissionReferrals");
            DropTable("dbo.CommissionTransactionTypeSnapshots");
            DropTable("dbo.CommissionSettingsHistorySnapshots");
            DropTable("dbo.CommissionPayeeCalculations");
            DropTable("dbo.CommissionPayees");
            DropTable("dbo.CommissionCalculations");
            DropTable("dbo.CommissionBatches");
            DropTable("dbo.AffiliateReferrals");
            DropTable("dbo.AccountReferrals");
        }
    }
}
