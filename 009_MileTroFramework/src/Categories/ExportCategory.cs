/*
 * Authenticated GET request that triggers a category's CSV export and returns an untyped raw file
 * result.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/{ID}/Export", "GET", Summary = "Use to export a specific category")]
	public class ExportCategory : ImplementsID, IReturn { }
}
