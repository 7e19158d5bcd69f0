/*
 * Authenticated POST tree query on CategoryTreeSearchModel. The handler returns null when the
 * workflow yields no tree.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/Tree/", "POST", Summary = "Use to get a tree of categories. Include the ParentID and set IncludeChildrenInResults to false and this can function as lazy loading for Kendo Trees.")]
	public class GetCategoryTree : CategoryTreeSearchModel, IReturn<List<ProductCategorySelectorModel>> { }
}
