/*
 * Manages inventory locations and their sections on top of a generic contactable-base workflow.
 * The base class drives the shared operations, and this class supplies the entity set, the three
 * mapper delegates, extra address-based search filters, and the copying of address and section
 * data from a model onto an entity. Section lookups by ID or custom key, and the listings of
 * active sections, query the entity context directly and map each row into a section model.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Linq;
	using System.Linq.Expressions;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Providers;
	using Interfaces.Workflow;
	using Mapper;
    using Searching;
    using DataModel;

    /// <summary>
    /// Manager of the Inventory Location entity.
    /// </summary>
    /// <seealso cref="MileTro.Interfaces.Workflow.IInventoryLocationWorkflow" /> 
    public class InventoryLocationWorkflow
        : WorkflowForContactableBases<IInventoryLocationModel, IInventoryLocationSearchModel, IInventoryLocation, DataModel.InventoryLocation>, IInventoryLocationWorkflow
    {
        private IAddressWorkflow AddressWorkflow { get; }

        /// <summary>
        /// Returns the first section left by the ID filter, mapped to a model, or null when no row
        /// matches.
        /// </summary>
        public IInventoryLocationSectionModel GetSection(int id)
        {
            return EntityContext.InventoryLocationSections
                .FilterByID(id)
                .Select(InventoryLocationSectionMapper.Map)
                .FirstOrDefault();
        }

        /// <summary>
        /// Uses the same lookup by custom key. InventoryWorkflow falls back to it when a section ID
        /// is missing or does not resolve.
        /// </summary>
        public IInventoryLocationSectionModel GetSection(string customKey)
        {
            return EntityContext.InventoryLocationSections
                .FilterByCustomKey(customKey, true)
                .Select(InventoryLocationSectionMapper.Map)
                .FirstOrDefault();
        }

        #region Overrides

        /// <summary>
        /// Runs after the base assignment. If the model has no nested address, only the address
        /// foreign key is copied. If the model has an address but the entity does not, a new
        /// address entity is created with the timestamp. Otherwise the existing address is updated
        /// in place.
        /// </summary>
        protected override void AssignAdditionalProperties(IInventoryLocation entity, IInventoryLocationModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);
            if (model.Address == null) { entity.AddressID = model.AddressID; }
            else if (entity.Address == null) { entity.Address = model.Address.CreateEntity(timestamp); }
            else { entity.Address.UpdateFromModel(model.Address); }
            // Sections are merged by ID, and a null Sections list counts as empty. Entity sections
            // absent from the model are never removed. Example: the model has IDs 5 and 0 and the
            // entity has 5 and 7. Row 5 is updated, a new row is added for 0, and 7 stays
            // unchanged.
            foreach (var section in model.Sections ?? new List<IInventoryLocationSectionModel>())
            {
                var row = entity.Sections.FirstOrDefault(s => s.ID == section.ID);
                // The assignment inside Add lets the next line fill the newly added row the same
                // way as an existing one.
                if (row == null) { entity.Sections.Add(row = new InventoryLocationSection { CreatedDate = timestamp }); }
                row.CustomKey = section.CustomKey; row.Name = section.Name; row.Description = section.Description; row.Active = section.Active; row.UpdatedDate = timestamp;
            }
        }

        protected override IQueryable<DataModel.InventoryLocation> FilterQueryByModelExtension(IQueryable<DataModel.InventoryLocation> query, IInventoryLocationSearchModel search)
        {
            // Filter by base properties
            query = base.FilterQueryByModelExtension(query, search);

            // Each filter applies only when its text is not blank, and the filters combine with
            // AND. Matching is a case-insensitive substring test, so "ger" matches "Germany". The
            // null checks exclude locations that lack an address, country, region or postal code.
            if (!string.IsNullOrWhiteSpace(search.CountryName))
                query = query.Where(il => il.Address != null && il.Address.Country != null && il.Address.Country.Name != null && il.Address.Country.Name.ToLower().Contains(search.CountryName.ToLower()));
            if (!string.IsNullOrWhiteSpace(search.StateName))
                query = query.Where(il => il.Address != null && il.Address.Region != null && il.Address.Region.Name != null && il.Address.Region.Name.ToLower().Contains(search.StateName.ToLower()));
            if (!string.IsNullOrWhiteSpace(search.PostalCode))
                query = query.Where(il => il.Address != null && il.Address.PostalCode != null && il.Address.PostalCode.ToLower().Contains(search.PostalCode.ToLower()));

            return query;
        }

        /// <summary>
        /// Lists active sections whose parent location is also active, ordered by ID and mapped
        /// with the lite mapper.
        /// </summary>
        public List<IInventoryLocationSectionModel> SearchSections()
        {
            var models = EntityContext.InventoryLocationSections
                .FilterByActive()
                .Where(x => x.InventoryLocation.Active)
                .OrderBy(BaseSearchExtensions.OrderByID<DataModel.InventoryLocationSection>())
                .Select(InventoryLocationSectionMapper.MapLite)
                .ToList<IInventoryLocationSectionModel>();

            return models;
        }

        public List<IProductInventoryLocationSectionModel> GetInventoryLocationsByProduct(int productID)
        {
            // The first ToList runs the query before mapping, so the lite mapper executes in
            // memory rather than being translated into the query.
            var models = EntityContext.ProductInventoryLocationSections.FilterByActive().Where(pils => pils.ProductID == productID && pils.InventoryLocationSection.Active).ToList().Select(ProductInventoryLocationSectionMapper.MapLite).ToList<IProductInventoryLocationSectionModel>();
            return models;
        }

        #endregion


        #region Constructors
        /// <summary>
        /// The parameterless constructor resolves the address workflow from the container. The
        /// other constructors take it injected, and the last one also passes an alternate context
        /// to the base.
        /// </summary>
        public InventoryLocationWorkflow() { AddressWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAddressWorkflow>(); }
        public InventoryLocationWorkflow(IMileTroEntities context, IAddressWorkflow addressWorkflow) : base(context) { AddressWorkflow = addressWorkflow; }
        public InventoryLocationWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAddressWorkflow addressWorkflow) : base(context, altContext) { AddressWorkflow = addressWorkflow; }
        #endregion Constructors


        #region Overriden methods to expose managed entity and mapper functions
        protected override IDbSet<DataModel.InventoryLocation> GetDbSet()
        {
            return EntityContext.InventoryLocations;
        }


        /// <summary>
        /// These delegates convert entities into models at full, lite and list detail for the base
        /// workflow.
        /// </summary>
        public override Func<DataModel.InventoryLocation, IInventoryLocationModel> MapFromConcreteFull { get => BaseModelMapper.MapInventoryLocationModelFromEntityFull; }
        public override Func<DataModel.InventoryLocation, IInventoryLocationModel> MapFromConcreteLite { get => BaseModelMapper.MapInventoryLocationModelFromEntityLite; }
        public override Func<DataModel.InventoryLocation, IInventoryLocationModel> MapFromConcreteList { get => BaseModelMapper.MapInventoryLocationModelFromEntityList; }
        #endregion
    }
}
