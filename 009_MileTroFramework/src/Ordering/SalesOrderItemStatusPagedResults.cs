/*
 * Closes the generic paged result over StatusModel for sales order item status searches.
 */
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
	public class SalesOrderItemStatusPagedResults : PagedResults<StatusModel> { }
}
