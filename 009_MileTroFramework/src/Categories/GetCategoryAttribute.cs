/*
 * Attribute search request on AttributeSearchModel, handled by
 * Workflows.GeneralAttributes.SearchCategoryValues, with the paging counts dropped.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Categories
{
	[Route("/Category/Attributes/", "GET", Summary = "Use to get attributes")]
	public class GetCategoryAttribute : AttributeSearchModel, IReturn<List<AttributeModel>> { }
}
