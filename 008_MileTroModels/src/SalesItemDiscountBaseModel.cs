/*
 * Shared base of the discounts applied to one sales item; each subclass says which item it holds.
 */

namespace MileTro.Models
{
	public abstract class SalesItemDiscountBaseModel<TSalesItem> : BaseModel
	{
		public abstract TSalesItem SalesItem { get; set; }
	}
}
