/*
 * A price band of the catalog search; either end may be open.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PriceRange : IPriceRange
	{
		public decimal? min { get; set; }
		public decimal? max { get; set; }
	}
}
