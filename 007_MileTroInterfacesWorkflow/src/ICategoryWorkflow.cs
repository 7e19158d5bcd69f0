/*
 * Declares the category workflow over the category types. It adds a three-level category fetch, a
 * tree of selector models built from a tree search, a get-or-add that returns an integer ID, and a
 * paged search with total pages and count as outputs.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface ICategoryWorkflow : IWorkflowForNameableBases<ICategoryModel, ICategorySearchModel, ICategory, Category>, IWorkflowForBases<ICategoryModel, ICategorySearchModel, ICategory, Category>, IWorkflowBaseHasAll<ICategoryModel, ICategorySearchModel, ICategory, Category>, IWorkflowBaseHasMaps<Category, ICategoryModel>, IWorkflowHasCache<ICategoryModel>, IWorkflowBaseHasGet<ICategoryModel, ICategorySearchModel>, IWorkflowBaseHasCreateUpdate<ICategoryModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		List<ICategoryModel> GetCategoriesThreeLevels(ICategorySearchModel search);
		List<IProductCategorySelectorModel> GetCategoryTree(ICategoryTreeSearchModel search);
		/// <summary>
		/// parentID is nullable, so a call can pass no parent ID; the name, key and the caller's
		/// timestamp describe the category to find or add.
		/// </summary>
		int GetOrAddCategoryID(string name, string key, DateTime timestamp, int? parentID);
		List<ICategoryModel> SearchForConnect(ICategorySearchModel search, out int totalPages, out int totalCount);
	}
}
