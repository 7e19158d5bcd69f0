/*
 * Manages inventory records, each linking a quantity of a product to an inventory location section
 * and, optionally, to purchase and sales order items. The base workflow handles the generic
 * operations, and this class narrows searches by product ID. When a model is copied onto an
 * entity, the product and section are resolved through the product and inventory location
 * workflows, by ID first and custom key second. An exception is thrown when either cannot be
 * found. The collaborating workflows come either from the container or from the constructor.
 */
namespace MileTro.Workflow
{
	using System;
    using System.Linq;
    using System.Data.Entity;
    using System.Linq.Expressions;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Providers;
    using Interfaces.Workflow;
    using Mapper;
	using Searching;

    /// <summary>
    /// Manager of the Inventory entity.
    /// </summary>
    /// <seealso cref="IInventoryWorkflow" /> 
    public class InventoryWorkflow
        : WorkflowForBases<IInventoryModel, IInventorySearchModel, IInventory, DataModel.Inventory>, IInventoryWorkflow
    {
        private IProductWorkflow ProductWorkflow { get; }
        private IInventoryLocationWorkflow InventoryLocationWorkflow { get; }

        #region Overrides
        protected override IQueryable<DataModel.Inventory> FilterQueryByModelExtension(IQueryable<DataModel.Inventory> query, IInventorySearchModel search)
        {
            // Applies the base filters first, then narrows the results by the search model's
            // product ID.
            query = base.FilterQueryByModelExtension(query, search).FilterInventoriesByProductID(search.ProductID);
            return query;
        }
        #endregion

        #region Overrides
        protected override void AssignAdditionalProperties(IInventory entity, IInventoryModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);
            // Quantity is assigned before the lookups below, so it is already set on the entity
            // even if a lookup then throws.
            entity.Quantity = model.Quantity;

            // The product is looked up by ID with fixed arguments ("WEB", 1 and nulls). Only if
            // that returns null and a key is given does it retry by custom key with the same
            // arguments. Example: an unknown ProductID with ProductKey "ABC" triggers the second
            // lookup.
            var product = ProductWorkflow.Get(model.ProductID, null, "WEB", 1, null);
            if (product == null && !string.IsNullOrEmpty(model.ProductKey))
            {
                product = ProductWorkflow.Get(model.ProductKey, null, "WEB", 1, null);
            }
            if (product == null)
            {
                throw new NullReferenceException("Inventory Product not found by ID or CustomKey and required for create");
            }
            entity.ProductID = product.ID.Value;

            // The section lookup by ID is attempted only when an ID is supplied. Otherwise the
            // code goes straight to the custom key.
            var location = model.InventoryLocationSectionID.HasValue
                ? InventoryLocationWorkflow.GetSection(model.InventoryLocationSectionID.Value)
                : null;
            if (location == null && !string.IsNullOrEmpty(model.InventoryLocationSectionKey))
            {
                location = InventoryLocationWorkflow.GetSection(model.InventoryLocationSectionKey);
            }
            if (location == null)
            {
                // Throws when neither the ID nor the key resolves a section, which leaves the
                // entity's section link unset.
                throw new NullReferenceException("Inventory InventoryLocationSection not found by ID or CustomKey and required for create");
            }
            entity.InventoryLocationSectionID = location.ID;

            // The purchase and sales order item links are copied from the model as given, without
            // any lookup.
            entity.PurchaseOrderItemID = model.PurchaseOrderItemID;

            entity.SalesOrderItemID = model.SalesOrderItemID;

        }

        #endregion

        #region Constructors
        /// <summary>
        /// The parameterless constructor resolves both collaborating workflows from the container.
        /// The other constructors accept them injected, and the last one also forwards an alternate
        /// context to the base.
        /// </summary>
        public InventoryWorkflow() 
        {
            InventoryLocationWorkflow = RegistryLoader.ContainerInstance.GetInstance<IInventoryLocationWorkflow>();
            ProductWorkflow = RegistryLoader.ContainerInstance.GetInstance<IProductWorkflow>();
        }
        public InventoryWorkflow(IMileTroEntities context, IInventoryLocationWorkflow inventoryLocationWorkflow, IProductWorkflow productWorkflow) : base(context) 
        {
            InventoryLocationWorkflow = inventoryLocationWorkflow;
            ProductWorkflow = productWorkflow;
        }
        public InventoryWorkflow(IMileTroEntities context, IMileTroEntities altContext, IInventoryLocationWorkflow inventoryLocationWorkflow, IProductWorkflow productWorkflow) : base(context, altContext) 
        {
            InventoryLocationWorkflow = inventoryLocationWorkflow;
            ProductWorkflow = productWorkflow;
        }
        #endregion Constructors

        #region Overridden methods to expose managed entity and mapper functions

        protected override IDbSet<DataModel.Inventory> GetDbSet()
        {
            return EntityContext.Inventories;
        }


        /// <summary>
        /// These delegates convert inventory entities into models at full, lite and list detail for
        /// the base workflow.
        /// </summary>
        public override Func<DataModel.Inventory, IInventoryModel> MapFromConcreteFull { get => BaseModelMapper.MapInventoryModelFromEntityFull; }
        public override Func<DataModel.Inventory, IInventoryModel> MapFromConcreteLite { get => BaseModelMapper.MapInventoryModelFromEntityLite; }
        public override Func<DataModel.Inventory, IInventoryModel> MapFromConcreteList { get => BaseModelMapper.MapInventoryModelFromEntityList; }
        #endregion
    }
}
