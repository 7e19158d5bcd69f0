/*
 * Authenticated POST requests that restore a soft-deleted category type by ID or key. The key
 * route ends in /Key so it does not overlap the ID route.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Categories/CategoryType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific category type from the system [Restore from Soft-Delete]")]
	public class ReactivateCategoryType : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Categories/CategoryType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific category type from the system [Restore from Soft-Delete]")]
	public class ReactivateCategoryTypeByKey : ImplementsKey, IReturn<bool> { }
}
