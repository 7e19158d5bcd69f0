/*
 * Authenticated POST request that carries a category's fields and returns the resulting
 * CategoryModel.
 */
using ServiceStack;
using MileTro.Models;
using MileTro.Service;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route( "/Category/Create", "POST",
		Summary = "Use to create a category" )]
	public class CreateCategory : CategoryModel, IReturn<CategoryModel> { }
}
