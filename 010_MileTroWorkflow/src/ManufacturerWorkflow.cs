/*
 * Handles manufacturer records on top of the contactable-entity workflow base, and also queries
 * the manufacturer-product link table. Those product lookups keep only link rows that are active
 * themselves and whose manufacturer and product are both active. On save, the base assigns its
 * properties first. Then the address is linked, created, cleared or merged, and the product,
 * vendor and note associations are handed to three collaborating workflows, each given the same
 * timestamp. Those collaborators come either from the StructureMap container or from constructor
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using StructureMap;

namespace MileTro.Workflow
{
	public class ManufacturerWorkflow : WorkflowForContactableBases<IManufacturerModel, IManufacturerSearchModel, IManufacturer, Manufacturer>, IManufacturerWorkflow
	{
		/// <summary>
		/// AssignAdditionalProperties is the only code that uses these collaborators; whichever
		/// constructor runs sets them once.
		/// </summary>
		private IAssociateManufacturerProductsWorkflow AssociateManufacturerProductsWorkflow { get; set; }
		private IAssociateManufacturerVendorsWorkflow AssociateManufacturerVendorsWorkflow { get; set; }
		private IAssociateNotesWorkflow<IManufacturerModel, IManufacturer> AssociateNotesWorkflow { get; set; }

		public List<IManufacturerProductModel> GetManufacturersByProduct(int productID)
		{
			// The first ToList runs the database query, and the mapper then works in memory on the
			// loaded rows to produce list-shaped models.
			var rtn = EntityContext.ManufacturerProducts
				.FilterByActive()
				.FilterManufacturerProductsByActiveManufacturers()
				.FilterManufacturerProductsByActiveProducts()
				.FilterManufacturerProductsByProductID(productID)
				.ToList()
				.Select(BaseModelMapper.CreateManufacturerProductModelFromEntityList)
				.ToList();
			return rtn;
		}
		/// <summary>
		/// Sorting by product name happens before paging, so each page is cut from a fixed order.
		/// totalPages and totalCount come back from the paging step, and asListing picks the List
		/// mapper or the Lite mapper.
		/// </summary>
		public List<IManufacturerProductModel> GetProductsByManufacturer(IManufacturerProductSearchModel search, bool asListing, out int totalPages, out int totalCount)
		{
			var rtn = EntityContext.ManufacturerProducts
				.FilterByActive()
				.FilterManufacturerProductsByActiveManufacturers()
				.FilterManufacturerProductsByActiveProducts()
				.FilterManufacturerProductsByManufacturerID(search.ManufacturerID)
				.FilterManufacturerProductsByProductID(search.ProductID)
				.FilterManufacturerProductsByProductKey(search.ProductKey)
				.FilterManufacturerProductsByProductName(search.ProductName)
				.FilterByModifiedSince(search.ModifiedSince)
				.OrderBy(x => x.Product.Name)
				.FilterByPaging(search.Paging, out totalPages, out totalCount);
			return asListing
				? rtn.Select(BaseModelMapper.CreateManufacturerProductModelFromEntityList).ToList()
				: rtn.Select(BaseModelMapper.CreateManufacturerProductModelFromEntityLite).ToList();
		}

		protected override IQueryable<Manufacturer> FilterQueryByModelExtension(IQueryable<Manufacturer> query, IManufacturerSearchModel search)
		{
			query = base.FilterQueryByModelExtension(query, search);
			// After the base filters, matches are limited to the search's address ID and sorted by
			// name.
			return query
				.FilterManufacturersByAddressID(search.AddressID)
				.OrderBy(v => v.Name);
		}
		protected override void AssignAdditionalProperties(IManufacturer entity, IManufacturerModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			RelateAddress(entity, model, timestamp);

			AssociateManufacturerProductsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateManufacturerVendorsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateNotesWorkflow.AssociateObjects(entity, model, timestamp);
		}

		/// <summary>
		/// Four cases decide the address link. If the entity has no address, a model with no
		/// address object just copies AddressID (for example, AddressID 7 becomes entity.AddressID
		/// 7), while a model with an address object gets a new address entity. If the entity
		/// already has an address, a model sending neither object nor ID clears both fields, a
		/// model sending only an ID relinks to that ID, and a model sending an object merges its
		/// values into the existing address entity.
		/// </summary>
		private static void RelateAddress(IManufacturer entity, IManufacturerModel model, DateTime timestamp)
		{
			// Insert into domain if appropriate and return.
			if (entity.Address == null)
			{
				if (model.Address == null) { entity.AddressID = model.AddressID; return; }
				entity.Address = BaseModelMapper.CreateEntity(model.Address, timestamp);
				return;
			}

			// Update associated domain without explicit save and return, if set to override/null for deletion.
			if (model.Address == null && model.AddressID == null)
			{
				entity.AddressID = null;
				entity.Address = null;
				return;
			}

			// Link the given address when only its ID is sent.
			if (model.Address == null) { entity.AddressID = model.AddressID; return; }

			// Merge changes to model/domain.
			BaseModelMapper.UpdateFromModel(entity.Address, model.Address);
		}
		/// <summary>
		/// Resolves the three association workflows from the container and leaves the context to
		/// the base's parameterless constructor.
		/// </summary>
		public ManufacturerWorkflow()
		{
			AssociateManufacturerProductsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateManufacturerProductsWorkflow>();
			AssociateManufacturerVendorsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateManufacturerVendorsWorkflow>();
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IManufacturerModel, IManufacturer>>();
		}
		public ManufacturerWorkflow(IMileTroEntities context, IAssociateManufacturerProductsWorkflow associateManufacturerProductsWorkflow, IAssociateManufacturerVendorsWorkflow associateManufacturerVendorsWorkflow, IAssociateNotesWorkflow<IManufacturerModel, IManufacturer> associateNotesWorkflow) : base(context)
		{
			AssociateManufacturerProductsWorkflow = associateManufacturerProductsWorkflow;
			AssociateManufacturerVendorsWorkflow = associateManufacturerVendorsWorkflow;
			AssociateNotesWorkflow = associateNotesWorkflow;
		}
		/// <summary>
		/// Same as the previous constructor, but it also passes a second context to the base.
		/// </summary>
		public ManufacturerWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateManufacturerProductsWorkflow associateManufacturerProductsWorkflow, IAssociateManufacturerVendorsWorkflow associateManufacturerVendorsWorkflow, IAssociateNotesWorkflow<IManufacturerModel, IManufacturer> associateNotesWorkflow) : base(context, altContext)
		{
			AssociateManufacturerProductsWorkflow = associateManufacturerProductsWorkflow;
			AssociateManufacturerVendorsWorkflow = associateManufacturerVendorsWorkflow;
			AssociateNotesWorkflow = associateNotesWorkflow;
		}

		protected override System.Data.Entity.IDbSet<Manufacturer> GetDbSet()
		{
			return EntityContext.Manufacturers;
		}

		public override Func<Manufacturer, IManufacturerModel> MapFromConcreteFull => BaseModelMapper.MapManufacturerModelFromEntityFull;
		public override Func<Manufacturer, IManufacturerModel> MapFromConcreteLite => BaseModelMapper.MapManufacturerModelFromEntityLite;
		public override Func<Manufacturer, IManufacturerModel> MapFromConcreteList => BaseModelMapper.MapManufacturerModelFromEntityList;
	}
}
