/*
 * Paging details: page number, page size and total match count.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ResponsePage
	{
		public int Page { get; set; }
		public int Size { get; set; }
		public int TotalResultCount { get; set; }
	}
}
