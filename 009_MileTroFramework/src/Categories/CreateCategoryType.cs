/*
 * Authenticated POST request whose body is a full CategoryTypeModel, used to create a category
 * type and answered with the same model type.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Categories
{
	[Authenticate]
	[Route("/Categories/CategoryType/Create", "POST", Summary = "Use to create a new category type")]
	public class CreateCategoryType : CategoryTypeModel, IReturn<CategoryTypeModel> { }
}
