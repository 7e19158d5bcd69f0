/*
 * Names a discount applied to a cart, or to one product of it, for the discount rules.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AppliedDiscountInfo : IAppliedDiscountInfo
	{
		public int DiscountID { get; set; }
		public int ProductID { get; set; }
	}
}
