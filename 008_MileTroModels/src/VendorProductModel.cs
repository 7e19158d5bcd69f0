/*
 * Links one vendor to one product with that vendor's stock and pricing for it. The bin is a
 * string, and the inventory limits, count, cost multiplier, actual cost and listed price are
 * nullable, so each may be absent.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorProductModel : BaseModel, IVendorProductModel
	{
		public string Bin { get; set; }
		public int? MinimumInventory { get; set; }
		public int? MaximumInventory { get; set; }
		public decimal? CostMultiplier { get; set; }
		public decimal? ActualCost { get; set; }
		public decimal? ListedPrice { get; set; }
		public int? InventoryCount { get; set; }

		public int ProductID { get; set; }
		public ProductModel Product { get; set; }
		/// <summary>
		/// As with the vendor link below, the interface setter casts to the concrete model and
		/// throws InvalidCastException for any other implementation; null passes through.
		/// </summary>
		IProductModel IVendorProductModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		public string ProductKey { get; set; }
		public string ProductName { get; set; }

		public int VendorID { get; set; }
		public VendorModel Vendor { get; set; }
		IVendorModel IVendorProductModel.Vendor { get { return Vendor; } set { Vendor = (VendorModel)value; } }

		public string VendorKey { get; set; }
		public string VendorName { get; set; }
	}
}
