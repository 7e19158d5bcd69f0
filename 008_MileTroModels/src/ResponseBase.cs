/*
 * Wraps any API result together with its paging details and its status.
 */
namespace MileTro.Models
{
	public class ResponseBase
	{
		public object Results { get; set; }
		public ResponsePage Paging { get; set; }
		public ResponseStatus Status { get; set; }
	}
}
