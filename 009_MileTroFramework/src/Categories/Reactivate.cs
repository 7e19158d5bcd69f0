/*
 * Authenticated POST requests that reactivate one category by ID or Key, each forwarded by
 * CategoryService to Workflows.Categories.Reactivate.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/{ID}/Reactivate", "POST", Summary = "Use to reactivate a specific category")]
	public class ReactivateCategory : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Category/{Key}/Reactivate/Key", "POST", Summary = "Use to reactivate a specific category")]
	public class ReactivateCategoryByKey : ImplementsKey, IReturn<bool> { }
}
