/*
 * Concrete paged result of CategoryTypeModel, returned by the category type list requests.
 */
using MileTro.Models;

namespace MileTro.Framework.Categories
{
	public class CategoryTypePagedResults : PagedResults<CategoryTypeModel> { }
}
