/*
 * Closes the generic paged result over EmailQueueModel for email queue search responses.
 */
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	public class EmailQueuePagedResults : PagedResults<EmailQueueModel> { }
}
