/*
 * Closes the generic paged result over StatusModel for sales order status searches.
 */
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
	public class SalesOrderStatusPagedResults : PagedResults<StatusModel> { }
}
