/*
 * Declares the attribute contract on the nameable base workflow, with paged searches of category
 * and product values, a lookup by type ID and name, and model resolution.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Attribute workflow
	/// </summary>
	public interface IGeneralAttributeWorkflow : IWorkflowForNameableBases<IAttributeModel, IAttributeSearchModel, IGeneralAttribute, GeneralAttribute>
	{
		/// <summary>
		/// Both value searches return paging totals through the out parameters totalPages and
		/// totalCount.
		/// </summary>
		List<IAttributeModel> SearchCategoryValues(IAttributeSearchModel search, out int totalPages, out int totalCount);

		List<IAttributeModel> SearchProductValues(IAttributeSearchModel search, out int totalPages, out int totalCount);

		IAttributeModel Get(int attributeTypeID, string name, bool autoCreate);

		IAttributeModel ResolveAttributeModel(IAttributeModel model);
	}
}
