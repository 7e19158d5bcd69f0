/*
 * GET requests for one category type by ID or by key, plus a POST check that, per its summary,
 * returns the type's ID for a key or null when it is absent.
 */
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Categories
{
	[Route("/Categories/CategoryType/{ID}", "GET", Summary = "Use to get a specific category type")]
	public class GetCategoryType : ImplementsID, IReturn<CategoryTypeModel> { }

	[Route("/Categories/CategoryType/{Key}/Key", "GET", Summary = "Use to get a specific category type by the custom key")]
	public class GetCategoryTypeByKey : ImplementsKey, IReturn<CategoryTypeModel> { }

	[Route("/Categories/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckCategoryTypeExistsByKey : ImplementsKey, IReturn<int?> { }
}
