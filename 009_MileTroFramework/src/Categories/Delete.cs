/*
 * Authenticated POST requests that remove a category by ID or by Key. CategoryService passes
 * either value to Workflows.Categories.Delete and returns its bool.
 */
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/{ID}/Delete", "POST", Summary = "Use to physically remove a category and all of its children.")]
	public class DeleteCategory : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Category/{Key}/Delete/Key", "POST", Summary = "Use to physically remove a category and all of its children.")]
	public class DeleteCategoryByKey : ImplementsKey, IReturn<bool> { }
}
