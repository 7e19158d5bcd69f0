/*
 * Handles product stock records within an inventory location section, building on the shared
 * WorkflowForBases logic for ProductInventoryLocationSection entities. Searches extend the base
 * query filter with chained filters on section ID, key and name, on product ID, key and name, and
 * on broken quantity. When an entity is filled from a model, the two quantities are copied first.
 * The section and the product are then resolved through their own workflows to set the foreign
 * keys. Those two workflows come from the registry container in the parameterless constructor, or
 * from the caller in the others.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class ProductInventoryLocationSectionWorkflow : WorkflowForBases<IProductInventoryLocationSectionModel, IProductInventoryLocationSectionSearchModel, IProductInventoryLocationSection, ProductInventoryLocationSection>, IProductInventoryLocationSectionWorkflow
	{
		private IProductWorkflow ProductWorkflow { get; }
		private IInventoryLocationSectionWorkflow InventoryLocationSectionWorkflow { get; }

		/// <summary>
		/// Each filter is applied to the query returned by the one before, so all conditions
		/// combine, and the base filter is applied first.
		/// </summary>
		protected override IQueryable<ProductInventoryLocationSection> FilterQueryByModelExtension(IQueryable<ProductInventoryLocationSection> query, IProductInventoryLocationSectionSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
				.FilterByInventoryLocationSectionID(search.InventoryLocationSectionID)
				.FilterByInventoryLocationSectionKey(search.InventoryLocationSectionKey)
				.FilterByInventoryLocationSectionName(search.InventoryLocationSectionName)
				.FilterByProductID(search.ProductID)
				.FilterByProductKey(search.ProductKey)
				.FilterByProductName(search.ProductName)
				.FilterByHasQuantityBroken(search.HasBrokenQuantity);
		}

		/// <summary>
		/// The quantities are assigned before either lookup runs, so if a lookup throws, the entity
		/// already carries the new quantities.
		/// </summary>
		protected override void AssignAdditionalProperties(IProductInventoryLocationSection entity, IProductInventoryLocationSectionModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.Quantity = model.Quantity;
			entity.QuantityBroken = model.QuantityBroken;
			
			// The section can be identified by ID, key or name; a null result, or one whose ID is
			// null, ends the assignment with an ArgumentException.
			var inventoryLocationSection = InventoryLocationSectionWorkflow.Resolve(model.InventoryLocationSectionID, model.InventoryLocationSectionKey, model.InventoryLocationSectionName);
			if (inventoryLocationSection?.ID == null)
				throw new ArgumentException("Must pass the ID, Key or Name of an inventory location section");

			entity.InventoryLocationSectionID = inventoryLocationSection.ID.Value;

			// Unlike the section, the product key and name come from the nested Product model;
			// when model.Product is null, only ProductID is passed and the key and name are null.
			var product = ProductWorkflow.Resolve(model.ProductID, model.Product?.CustomKey, model.Product?.Name);
			if (product?.ID == null)
				throw new ArgumentException("Must pass the ID, Key or Name of a product");

			entity.ProductID = product.ID.Value;
		}

		#region Constructors
		
		/// <summary>
		/// Gets both collaborating workflows from RegistryLoader.ContainerInstance rather than
		/// taking them as arguments.
		/// </summary>
		public ProductInventoryLocationSectionWorkflow()
		{
			InventoryLocationSectionWorkflow = RegistryLoader.ContainerInstance.GetInstance<IInventoryLocationSectionWorkflow>();
			ProductWorkflow = RegistryLoader.ContainerInstance.GetInstance<IProductWorkflow>();
		}

		public ProductInventoryLocationSectionWorkflow(IMileTroEntities context, 
			IInventoryLocationSectionWorkflow inventoryLocationSectionWorkflow, IProductWorkflow productWorkflow)
			: base(context)
		{
			InventoryLocationSectionWorkflow = inventoryLocationSectionWorkflow;
			ProductWorkflow = productWorkflow;
		}

		/// <summary>
		/// Matches the previous constructor but also passes a second context to the base.
		/// </summary>
		public ProductInventoryLocationSectionWorkflow(IMileTroEntities context, IMileTroEntities altContext, 
			IInventoryLocationSectionWorkflow inventoryLocationSectionWorkflow, IProductWorkflow productWorkflow) 
			:base(context, altContext)
		{
			InventoryLocationSectionWorkflow = inventoryLocationSectionWorkflow;
			ProductWorkflow = productWorkflow;
		}

		#endregion

		#region Abstract Implementations
		
		protected override IDbSet<ProductInventoryLocationSection> GetDbSet()
		{
			return EntityContext.ProductInventoryLocationSections;
		}

		/// <summary>
		/// The Full, Lite and List properties differ only in which BaseModelMapper method they
		/// return as a delegate.
		/// </summary>
		public override Func<ProductInventoryLocationSection, IProductInventoryLocationSectionModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapProductInventoryLocationSectionModelFromEntityFull; }
		}

		public override Func<ProductInventoryLocationSection, IProductInventoryLocationSectionModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapProductInventoryLocationSectionModelFromEntityLite; }
		}

		public override Func<ProductInventoryLocationSection, IProductInventoryLocationSectionModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapProductInventoryLocationSectionModelFromEntityList; }
		}

		#endregion
	}
}
