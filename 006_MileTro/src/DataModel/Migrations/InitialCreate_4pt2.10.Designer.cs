using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Utilities;
using System.Data.Entity.Infrastructure.Annotations;
using System.Resources;

namespace MileTro.DataModel.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InitialCreate_4pt2 : DbMigration, IMigrationMetadata
    {
        [Serializable]
        private sealed class ColumnDefinitions
        {
            internal object AddressColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false),
                    TaxExemptNumber = c.String(maxLength: 256, unicode: false),
                    AssociatedUserName = c.String(unicode: false),
                    CustomerId = c.Guid(nullable: false),
                    StoreId = c.Int(),
                    CurrencyId = c.Int(),
                    AddressLine1 = c.String(),
                    AddressLine2 = c.String(),
                    AddressLine3 = c.String(),
                    IsPrimary = c.Boolean(),
                    IsSchemaValidated = c.Boolean(),
                    IsValidated = c.Boolean(),
                    IsShipping = c.Boolean(),
                    IsBilling = c.Boolean(),
                    County = c.String(),
                    IsRommingHouse = c.Boolean(),
                    IsDefault = c.Boolean(),
                    Description = c.String()
                };
            }

            internal object TaxExemptionColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false),
                    TaxExemptNumber = c.String(maxLength: 256, unicode: false),
                    AssociatedUserName = c.String(unicode: false)
                };
            }

            internal object DiscountColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxable = c.Boolean(nullable: false),
                    Name = c.String(maxLength: 100),
                    DisplayName = c.String(maxLength: 100),
                    Description = c.String(maxLength: 300),
                    Code = c.String(maxLength: 50),
                    LastUsedDateUtc = c.DateTime(storeType: "smalldatetime"),
                    Amount = c.Decimal(precision: 18, scale: 2),
                    AmountCap = c.Decimal(precision: 18, scale: 2),
                    UsageCount = c.Int(nullable: false),
                    UsageCap = c.Int(),
                    StoreId = c.Int(),
                    CurrencyId = c.Int()
                };
            }

            internal object PromotionColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false),
                    TaxExemptNumber = c.String(maxLength: 256, unicode: false),
                    AssociatedUserName = c.String(unicode: false),
                    PromotionName = c.String(maxLength: 100, unicode: false),
                    StoreId = c.Int(),
                    CustomerId = c.Int(),
                    OfferCode = c.String(maxLength: 100, unicode: false),
                    Sequence = c.Int(nullable: false),
                    UsageCap = c.Int(nullable: false)
                };
            }

            internal object ReferenceColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false),
                    AssociatedUserName = c.String(unicode: false),
                    TaxExemptNumber = c.String(maxLength: 256, unicode: false),
                    ExternalKey = c.String(maxLength: 128, unicode: false)
                };
            }

            internal object AssociatedTaxColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false),
                    TaxExemptNumber = c.String(maxLength: 256, unicode: false),
                    AssociatedUserName = c.String(unicode: false)
                };
            }

            internal object StatusColumns(ColumnBuilder c)
            {
                return new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Status = c.String(maxLength: 128, unicode: false),
                    ActivationDateUtc = c.DateTime(nullable: false, storeType: "smalldatetime"),
                    ExpirationDateUtc = c.DateTime(storeType: "smalldatetime"),
                    IsTaxExempt = c.Boolean(nullable: false)
                };
            }
        }
    }
}
