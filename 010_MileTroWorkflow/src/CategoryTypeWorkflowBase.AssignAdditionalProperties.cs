/*
 * Maps category-type entities from the EF CategoryTypes set into models through the base workflow,
 * and copies Value and a resolved ParentID onto entities when saving. Private helpers walk the
 * category hierarchy upward and return (TypeID, CategoryID) pairs for a product's active
 * categories or for a category's ancestors. GetParentCategories recurses one level per database
 * query.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
// GENERATOR-ONLY-DEPENDENCIES
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
// GENERATOR-ONLY-DEPENDENCIES-END

namespace MileTro.Workflow
{
	public class CategoryTypeWorkflow : WorkflowForTypableBases<ICategoryTypeModel, ICategoryTypeSearchModel, ICategoryType, CategoryType>, ICategoryTypeWorkflow
	{
		public CategoryTypeWorkflow()
		{
		}
		public CategoryTypeWorkflow(IMileTroEntities context) : base(context)
		{
		}
		public CategoryTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext)
		{
		}
		protected override IDbSet<CategoryType> GetDbSet()
		{
			return EntityContext.CategoryTypes;
		}
		public override Func<CategoryType, ICategoryTypeModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapCategoryTypeModelFromEntityFull; }
		}
		public override Func<CategoryType, ICategoryTypeModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapCategoryTypeModelFromEntityLite; }
		}
		public override Func<CategoryType, ICategoryTypeModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapCategoryTypeModelFromEntityList; }
		}
		private List<KeyValuePair<int, int>> GetProductCategory(int productID)
		{
			var output = new List<KeyValuePair<int, int>>();
			// Only active product-category links for this product are read. The query projects to
			// an anonymous type in SQL and builds the KeyValuePair pairs only after ToList, in
			// memory.
			var catQuery = EntityContext.ProductCategories.FilterByActive().FilterProductCategoriesByProductID(productID);

			// Do this list
			var productCategories = catQuery.Select(pc => new { TypeID = pc.Category.TypeID, CategoryID = pc.Category.ID }).ToList().Select(pc => new KeyValuePair<int, int>(pc.TypeID, pc.CategoryID)).ToList();
			if (productCategories.Any())
			{
				output.AddRange(productCategories);

				// Ancestors are looked up from the pairs' Values, which are category IDs. Several
				// categories can share ancestors, so the list is deduplicated on return.
				var parents = GetParentCategories(productCategories.Select(c => c.Value).ToList());
				if (parents.Any())
				{
					output.AddRange(parents);
				}
			}
			// Return Data
			return output.Distinct().ToList();
		}
		private List<KeyValuePair<int, int>> GetCategoryCategories(int categoryID)
		{
			var output = new List<KeyValuePair<int, int>>();
			// Do this list
			var parents = GetParentCategories(new[] { categoryID }.ToList());
			if (parents.Any())
			{
				output.AddRange(parents);
			}

			// Return Data
			return output.Distinct().ToList();
		}
		private List<KeyValuePair<int, int>> GetParentCategories(ICollection<int> categoryIDs)
		{
			var output = new List<KeyValuePair<int, int>>();
			// Do this list
			var catQuery = EntityContext.Categories.Where(c => c.Active && categoryIDs.Contains(c.ID) && c.ParentID != null);
			var catList = catQuery.Select(c => new { TypeID = c.Parent.TypeID, ID = c.ParentID.Value }).ToList().Select(c => new KeyValuePair<int, int>(c.TypeID, c.ID)).ToList();
			if (catList.Any())
			{
				output.AddRange(catList);

				// Recursion ends when none of the given IDs is an active category with a parent.
				// The output may hold duplicates, which callers remove with Distinct.
				var parents = GetParentCategories(catList.Select(c => c.Value).ToList());
				if (parents.Any())
				{
					output.AddRange(parents);
				}
			}

			// Return Data
			return output;
		}
		protected override void AssignAdditionalProperties(ICategoryType entity, ICategoryTypeModel model, DateTime timestamp)
		{
			// Default behavior is to to base
			base.AssignAdditionalProperties(entity, model, timestamp);

			// These are basic properties that all extended types will need to assign (yay Value field).
			entity.Value = model.Value;

			// Get the Parent (if applicable).
			if (model.ParentID != null)
			{
				var parentProvider = Resolve(model.ParentID, null);
				// A null result from Resolve means no matching record and raises an
				// ArgumentException. When model.ParentID is null, the entity's ParentID is left
				// unchanged.
				if (parentProvider == null)
				{
					throw new ArgumentException("If set, must supply a Parent ID corresponding to a matching record");
				}
				// If the resolved record's ID is null, 1 is stored instead.
				entity.ParentID = parentProvider.ID ?? 1; // This may be different for each extended workflow type.
			}
		}
	}
}
