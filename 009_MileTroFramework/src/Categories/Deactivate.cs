/*
 * Authenticated POST requests that deactivate one category, addressed by ID or by Key.
 * CategoryService passes that value to Workflows.Categories.Deactivate and returns its bool.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific category")]
	public class DeactivateCategory : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Category/{Key}/Deactivate/Key", "POST", Summary = "Use to deactivate a specific category")]
	public class DeactivateCategoryByKey : ImplementsKey, IReturn<bool> { }
}
