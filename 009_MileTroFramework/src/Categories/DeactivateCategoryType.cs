/*
 * Authenticated POST requests that soft-delete one category type by ID or by key. The key route
 * adds a trailing /Key segment so its path differs from the ID route.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Categories/CategoryType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific category type from the system [Soft-Delete]")]
	public class DeactivateCategoryType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Categories/CategoryType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific category type from the system [Soft-Delete]")]
	public class DeactivateCategoryTypeByKey : ImplementsKey, IReturn<bool> { }
}
