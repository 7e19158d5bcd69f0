namespace MileTro.DataModel.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SalesOverhaulPt1 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "EmailedReceipts",
                c => new
                    {
                        EmailedReceiptId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        RelatedOrderId = c.Int(nullable: false),
                        SentDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        RecipientEmailAddress = c.String(),
                        Reference = c.String(),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EmailedReceiptId)
                .ForeignKey("Orders", t => t.RelatedOrderId)
                .Index(t => t.RelatedOrderId);
            
            CreateTable(
                "InventoryAllocations",
                c => new
                    {
                        InventoryAllocationId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        OrderItemId = c.Int(nullable: false),
                        WarehouseId = c.Int(nullable: false),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 4),
                        FulfillmentDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsFulfilled = c.Boolean(nullable: false),
                        TrackingNumber = c.String(maxLength: 256),
                        AllocationNotes = c.String(maxLength: 256),
                        ExternalSystemId = c.String(),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        AccountCodeId = c.Int(),
                    })
                .PrimaryKey(t => t.InventoryAllocationId)
                .ForeignKey("AccountCodes", t => t.AccountCodeId)
                .ForeignKey("OrderItems", t => t.OrderItemId)
                .ForeignKey("Warehouses", t => t.WarehouseId)
                .Index(t => t.OrderItemId)
                .Index(t => t.WarehouseId)
                .Index(t => t.AccountCodeId);
            
            CreateTable(
                "IntegrationQueue",
                c => new
                    {
                        IntegrationQueueId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        InventoryId = c.Int(nullable: false),
                        IntegrationEndpointId = c.Int(nullable: false),
                        QueueTimestamp = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ProcessedTimestamp = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        ProcessingSucceeded = c.Boolean(nullable: false),
                        Attempts = c.Int(nullable: false),
                        ErrorMessage = c.String(maxLength: 256),
                        ExternalSystemId = c.String(maxLength: 256),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.IntegrationQueueId)
                .ForeignKey("IntegrationEndpoints", t => t.IntegrationEndpointId)
                .ForeignKey("Inventories", t => t.InventoryId)
                .Index(t => t.InventoryId)
                .Index(t => t.IntegrationEndpointId);
            
            CreateTable(
                "Inventories",
                c => new
                    {
                        InventoryId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        WarehouseId = c.Int(nullable: false),
                        ProductId = c.Int(nullable: false),
                        QuantityOnHand = c.Int(nullable: false),
                        QuantityOnPurchaseOrder = c.Int(nullable: false),
                        QuantityAllocated = c.Int(nullable: false),
                        QuantityPendingIntegration = c.Int(nullable: false),
                        ReorderThreshold = c.Int(nullable: false),
                        BackOrderAllowPurchase = c.Boolean(nullable: false),
                        BackOrderMaximum = c.Int(nullable: false),
                        BackOrderStatus = c.Int(nullable: false),
                        SaleMode = c.Int(nullable: false),
                        SaleStart = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        SaleEnd = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        SaleAmount = c.Decimal(nullable: false, precision: 18, scale: 4),
                        SalePercent = c.Decimal(nullable: false, precision: 18, scale: 4),
                        CostAmount = c.Decimal(nullable: false, precision: 18, scale: 4),
                        MapAmount = c.Decimal(nullable: false, precision: 18, scale: 4),
                        MsrpAmount = c.Decimal(nullable: false, precision: 18, scale: 4),
                        MasterPriceAdjustment = c.Decimal(precision: 18, scale: 4),
                        AdditionalPriceAdjustment = c.Decimal(precision: 18, scale: 4),
                        AdditionalPriceAdjustmentNotes = c.String(maxLength: 256),
                        VendorId = c.Int(nullable: false),
                        VendorSku = c.String(),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        AccountCodeId = c.Int(),
                    })
                .PrimaryKey(t => t.InventoryId)
                .ForeignKey("AccountCodes", t => t.AccountCodeId)
                .ForeignKey("Vendors", t => t.VendorId)
                .ForeignKey("Warehouses", t => t.WarehouseId)
                .ForeignKey("Products", t => t.ProductId)
                .Index(t => t.WarehouseId)
                .Index(t => t.ProductId)
                .Index(t => t.VendorId)
                .Index(t => t.AccountCodeId);
            
            CreateTable(
                "InventoryTransactions",
                c => new
                    {
                        InventoryTransactionId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        TransactionType = c.Int(nullable: false),
                        WarehouseId = c.Int(nullable: false),
                        ProductId = c.Int(),
                        OrderItemId = c.Int(),
                        PurchaseOrderId = c.Int(),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Cost = c.Decimal(precision: 18, scale: 4),
                        Notes = c.String(maxLength: 256),
                        VendorId = c.Int(),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.InventoryTransactionId)
                .ForeignKey("OrderItems", t => t.OrderItemId)
                .ForeignKey("Products", t => t.ProductId)
                .ForeignKey("PurchaseOrders", t => t.PurchaseOrderId)
                .ForeignKey("Vendors", t => t.VendorId)
                .ForeignKey("Warehouses", t => t.WarehouseId)
                .Index(t => t.WarehouseId)
                .Index(t => t.ProductId)
                .Index(t => t.OrderItemId)
                .Index(t => t.PurchaseOrderId)
                .Index(t => t.VendorId);
            
            CreateTable(
                "Returns",
                c => new
                    {
                        ReturnId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        OrderId = c.Int(nullable: false),
                        OrderItemId = c.Int(nullable: false),
                        PurchaseOrderId = c.Int(),
                        PurchaseOrderItemId = c.Int(),
                        ExternalSystemId = c.String(maxLength: 256),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ReturnId)
                .ForeignKey("Orders", t => t.OrderId)
                .ForeignKey("OrderItems", t => t.OrderItemId)
                .ForeignKey("PurchaseOrderItems", t => t.PurchaseOrderItemId)
                .ForeignKey("PurchaseOrders", t => t.PurchaseOrderId)
                .Index(t => t.OrderId)
                .Index(t => t.OrderItemId)
                .Index(t => t.PurchaseOrderId)
                .Index(t => t.PurchaseOrderItemId);
            
            CreateTable(
                "PurchaseOrderItems",
                c => new
                    {
                        PurchaseOrderItemId = c.Int(nullable: false, identity: true),
                        Discriminator = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        ModifiedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsActive = c.Boolean(nullable: false),
                        ProductId = c.Int(nullable: false),
                        PurchaseOrderId = c.Int(nullable: false),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Cost = c.Decimal(nullable: false, precision: 18, scale: 4),
                        Notes = c.String(maxLength: 256),
                        OrderedDate = c.DateTime(nullable: false, precision: 0, storeType: "smalldatetime"),
                        OrderConfirmedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        OrderConfirmedNumber = c.String(maxLength: 256),
                        ReceivedDate = c.DateTime(precision: 0, storeType: "smalldatetime"),
                        IsReceived = c.Boolean(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PurchaseOrderItemId)
                .ForeignKey("PurchaseOrders", t => t.PurchaseOrderId)
                .ForeignKey("Products", t => t.ProductId)
                .Index(t => t.ProductId)
                .Index(t => t.PurchaseOrderId);
            
            AlterColumn("Orders", "ReturnedDate", c => c.DateTime(precision: 0, storeType: "smalldatetime"));
            AlterColumn("Orders", "CreditMemoNumber", c => c.String(maxLength: 256));
            AlterColumn("OrderPayments", "CapturedDate", c => c.DateTime(precision: 0, storeType: "smalldatetime"));
            AlterColumn("OrderItems", "QuantityAllocated", c => c.Int(nullable: false));
            AlterColumn("OrderItems", "PickQuantity", c => c.Int(nullable: false));
            AlterColumn("OrderStatusHistory", "TransitionDate", c => c.DateTime(precision: 0, storeType: "smalldatetime"));
            AlterColumn("PaymentMethods", "CustomerSuppliedCaption", c => c.String(maxLength: 256));
            AlterColumn("PurchaseOrders", "ReceivedDate", c => c.DateTime(precision: 0, storeType: "smalldatetime"));
            AddForeignKey("Shipments", "OrderId", "Orders", "OrderId");
            AddForeignKey("ShipmentItems", "OrderItemId", "OrderItems", "OrderItemId");
            AddForeignKey("ShipmentItems", "ShipmentId", "Shipments", "ShipmentId");
            DropColumn("Orders", "ReturnDate");
            DropColumn("PaymentMethods", "CollectIdVOnCheckout");
            DropColumn("PaymentMethods", "CollectSecurityCodeOnCheckout");
        }
        
        public override void Down()
        {
            AddColumn("PaymentMethods", "CollectSecurityCodeOnCheckout", c => c.Boolean());
            AddColumn("PaymentMethods", "CollectIdVOnCheckout", c => c.Boolean());
            AddColumn("Orders", "ReturnDate", c => c.DateTime(nullable: false, precision: 7, storeType: "datetime2"));
            DropForeignKey("Returns", "PurchaseOrderId", "PurchaseOrders");
            DropForeignKey("PurchaseOrderItems", "ProductId", "Products");
            DropForeignKey("PurchaseOrderItems", "PurchaseOrderId", "PurchaseOrders");
            DropForeignKey("Returns", "PurchaseOrderItemId", "PurchaseOrderItems");
            DropForeignKey("Returns", "OrderItemId", "OrderItems");
            DropForeignKey("Returns", "OrderId", "Orders");
            DropForeignKey("InventoryAllocations", "WarehouseId", "Warehouses");
            DropForeignKey("IntegrationQueue", "InventoryId", "Inventories");
            DropForeignKey("InventoryTransactions", "WarehouseId", "Warehouses");
            DropForeignKey("InventoryTransactions", "VendorId", "Vendors");
            DropForeignKey("InventoryTransactions", "PurchaseOrderId", "PurchaseOrders");
            DropForeignKey("InventoryTransactions", "ProductId", "Products");
            DropForeignKey("InventoryTransactions", "OrderItemId", "OrderItems");
            DropForeignKey("Inventories", "ProductId", "Products");
            DropForeignKey("Inventories", "WarehouseId", "Warehouses");
            DropForeignKey("Inventories", "VendorId", "Vendors");
            DropForeignKey("Inventories", "AccountCodeId", "AccountCodes");
            DropForeignKey("IntegrationQueue", "IntegrationEndpointId", "IntegrationEndpoints");
            DropForeignKey("InventoryAllocations", "OrderItemId", "OrderItems");
            DropForeignKey("InventoryAllocations", "AccountCodeId", "AccountCodes");
            DropForeignKey("EmailedReceipts", "RelatedOrderId", "Orders");
            DropForeignKey("ShipmentItems", "ShipmentId", "Shipments");
            DropForeignKey("ShipmentItems", "OrderItemId", "OrderItems");
            DropForeignKey("Shipments", "OrderId", "Orders");
            DropIndex("PurchaseOrderItems", new[] { "PurchaseOrderId" });
            DropIndex("PurchaseOrderItems", new[] { "ProductId" });
            DropIndex("Returns", new[] { "PurchaseOrderItemId" });
            DropIndex("Returns", new[] { "PurchaseOrderId" });
            DropIndex("Returns", new[] { "OrderItemId" });
            DropIndex("Returns", new[] { "OrderId" });
            DropIndex("InventoryTransactions", new[] { "VendorId" });
            DropIndex("InventoryTransactions", new[] { "PurchaseOrderId" });
            DropIndex("InventoryTransactions", new[] { "OrderItemId" });
            DropIndex("InventoryTransactions", new[] { "ProductId" });
            DropIndex("InventoryTransactions", new[] { "WarehouseId" });
            DropIndex("Inventories", new[] { "AccountCodeId" });
            DropIndex("Inventories", new[] { "VendorId" });
            DropIndex("Inventories", new[] { "ProductId" });
            DropIndex("Inventories", new[] { "WarehouseId" });
            DropIndex("IntegrationQueue", new[] { "IntegrationEndpointId" });
            DropIndex("IntegrationQueue", new[] { "InventoryId" });
            DropIndex("InventoryAllocations", new[] { "AccountCodeId" });
            DropIndex("InventoryAllocations", new[] { "WarehouseId" });
            DropIndex("InventoryAllocations", new[] { "OrderItemId" });
            DropIndex("EmailedReceipts", new[] { "RelatedOrderId" });
            AlterColumn("PurchaseOrders", "ReceivedDate", c => c.DateTime(nullable: false, precision: 0));
            AlterColumn("PaymentMethods", "CustomerSuppliedCaption", c => c.String(nullable: false));
            AlterColumn("OrderStatusHistory", "TransitionDate", c => c.DateTime(nullable: false, precision: 0));
            AlterColumn("OrderItems", "PickQuantity", c => c.Int(nullable: false, defaultValue: 1));
            AlterColumn("OrderItems", "QuantityAllocated", c => c.Int(nullable: false, defaultValue: 1));
            AlterColumn("OrderPayments", "CapturedDate", c => c.DateTime(nullable: false, precision: 0));
            AlterColumn("Orders", "CreditMemoNumber", c => c.String());
            AlterColumn("Orders", "ReturnedDate", c => c.DateTime(nullable: false, precision: 0));
            DropTable("PurchaseOrderItems",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "PurchaseOrderItem" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "Quantity",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 1 },
                        }
                    },
                    {
                        "Cost",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "OrderedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "IsReceived",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", false },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("Returns",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "Return" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("InventoryTransactions",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "InventoryTransaction" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "Quantity",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0 },
                        }
                    },
                    {
                        "Notes",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", null },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("Inventories",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "Inventory" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "QuantityOnHand",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "QuantityOnPurchaseOrder",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "QuantityAllocated",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "QuantityPendingIntegration",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ReorderThreshold",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "BackOrderStatus",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 1 },
                        }
                    },
                    {
                        "SaleMode",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 1 },
                        }
                    },
                    {
                        "SaleAmount",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "SalePercent",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "CostAmount",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "MapAmount",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "MsrpAmount",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("IntegrationQueue",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "IntegrationQueueRecord" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "QueueTimestamp",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ProcessedTimestamp",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", null },
                        }
                    },
                    {
                        "ProcessingSucceeded",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", false },
                        }
                    },
                    {
                        "Attempts",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("InventoryAllocations",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "InventoryAllocation" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "Quantity",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0.0m },
                        }
                    },
                    {
                        "FulfillmentDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", null },
                        }
                    },
                    {
                        "IsFulfilled",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", false },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
            DropTable("EmailedReceipts",
                removedColumnAnnotations: new Dictionary<string, IDictionary<string, object>>
                {
                    {
                        "Discriminator",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", "EmailedReceipt" },
                        }
                    },
                    {
                        "CreatedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "CURRENT_TIMESTAMP" },
                        }
                    },
                    {
                        "ModifiedDate",
                        new Dictionary<string, object>
                        {
                            { "DefaultValueSql", "NULL" },
                        }
                    },
                    {
                        "IsActive",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", true },
                        }
                    },
                    {
                        "CreatedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                    {
                        "ModifiedBy",
                        new Dictionary<string, object>
                        {
                            { "DefaultValue", 0 },
                        }
                    },
                });
        }
    }
}
