using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using System;
using System.Data.Entity;
using System.Linq;

namespace MileTro.Workflow
{
	/// <summary>
	/// Processor for ProductCategory logic.
	/// </summary>
	public class ProductCategoryWorkflow
		: WorkflowForBases<IProductCategoryModel, IProductCategorySearchModel, IProductCategory, ProductCategory>
		, IProductCategoryWorkflow
	{
		#region Workflows
		IAssociateJsonAttributesWorkflow AssociateJsonAttributesWorkflow { get; } = new AssociateJsonAttributesWorkflow();
		#endregion

		/// <summary>
		/// Returns available Full map.
		/// </summary>
		public override Func<ProductCategory, IProductCategoryModel> MapFromConcreteFull
		{
			get
			{
				return BaseModelMapper.MapProductCategoryModelFromEntityFull;
			}
		}

		/// <summary>
		/// Returns available Lite map.
		/// </summary>
		public override Func<ProductCategory, IProductCategoryModel> MapFromConcreteLite
		{
			get
			{
				return BaseModelMapper.MapProductCategoryModelFromEntityLite;
			}
		}

		/// <summary>
		/// Returns available List map.
		/// </summary>
		public override Func<ProductCategory, IProductCategoryModel> MapFromConcreteList
		{
			get
			{
				return BaseModelMapper.MapProductCategoryModelFromEntityList;
			}
		}

		/// <summary>
		/// Assigns all unique properties.
		/// </summary>
		protected override void AssignAdditionalProperties(IProductCategory entity, IProductCategoryModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			BaseModelMapper.UpdateProductCategoryFromModel(entity, model, timestamp, timestamp);
			AssociateJsonAttributesWorkflow.AssociateObjects(entity, model);
		}

		/// <summary>
		/// After the rest of the filtration has completed, this launches to continue query filtering.
		/// </summary>
		protected override IQueryable<ProductCategory> FilterQueryByModelExtension(IQueryable<ProductCategory> query, IProductCategorySearchModel search)
		{
			return
				base.FilterQueryByModelExtension(query, search)
					.FilterProductCategoriesByProductID(search.ProductID)
					.FilterProductCategoriesByCategoryID(search.CategoryID)
					.FilterProductCategoriesByJsonAttributeValue(search.JsonAttributeName, search.JsonAttributeValue)
					.FilterProductCategoriesByAttributeValue(search.AttributeName, search.AttributeValue)
					;
		}

		/// <summary>
		/// Returns an instantiated Workflow.
		/// </summary>
		public ProductCategoryWorkflow() { }
		/// <summary>
		/// Returns an instantiated Workflow.
		/// </summary>
		public ProductCategoryWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Returns an instantiated Workflow.
		/// </summary>
		public ProductCategoryWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Returns the set of ProductCategory records from the context.
		/// </summary>
		protected override IDbSet<ProductCategory> GetDbSet()
		{
			return EntityContext.ProductCategories;
		}
	}
}
