/*
 * Authenticated POST update whose body is a CategoryModel. CategoryService passes it whole to
 * Workflows.Categories.Update.
 */
using MileTro.Models;
using MileTro.Interfaces.Models;
using MileTro.Workflow;
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Category/{ID}", "POST", Summary = "Use to update a specific category's details")]
	public class UpdateCategory : CategoryModel, IReturn<CategoryModel> { }
}
