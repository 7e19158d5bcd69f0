/*
 * A request that names one product by ID.
 */
namespace MileTro.Models
{
	public class ProductIDModel
	{
		public int ProductID { get; set; }
	}
}
