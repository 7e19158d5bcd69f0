/*
 * Authenticated POST to a category type's ID route, carrying and returning a CategoryTypeModel.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Categories/CategoryType/{ID}", "POST", Summary = "Use to create a new category type")]
	public class UpdateCategoryType : CategoryTypeModel, IReturn<CategoryTypeModel> { }
}
