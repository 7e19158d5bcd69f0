/*
 * Closes the generic paged result over TypeModel for sales order type searches.
 */
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
	public class SalesOrderTypePagedResults : PagedResults<TypeModel> { }
}
