/*
 * Authenticated POST requests that hard-delete one category type by ID or by key. The key form
 * adds a trailing /Key segment to keep the two routes apart.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Categories/CategoryType/{ID}/Delete", "POST", Summary = "Removes a specific category type from the system [Hard-Delete]")]
	public class DeleteCategoryType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Categories/CategoryType/{Key}/Delete/Key", "POST", Summary = "Removed a specific category type from the system [Hard-Delete]")]
	public class DeleteCategoryTypeByKey : ImplementsKey, IReturn<bool> { }
}
