using ServiceStack;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ProductInventoryLocationSectionModel: BaseModel, IProductInventoryLocationSectionModel
	{
		/// <inheritdoc />
		public decimal? Quantity { get; set; }

		/// <inheritdoc />
		public decimal? QuantityBroken { get; set; }

		/// <inheritdoc />
		public int InventoryLocationSectionID { get; set; }

		/// <inheritdoc />
		IInventoryLocationSectionModel IProductInventoryLocationSectionModel.InventoryLocationSection { get { return InventoryLocationSection; } set { InventoryLocationSection = (InventoryLocationSectionModel)value; } }
		
		/// <inheritdoc />
		public InventoryLocationSectionModel InventoryLocationSection { get; set; }

		/// <inheritdoc />
		public string InventoryLocationSectionKey { get; set; }

		/// <inheritdoc />
		public string InventoryLocationSectionName { get; set; }

		/// <inheritdoc />
		public int ProductID { get; set; }

		/// <inheritdoc />
		IProductModel IProductInventoryLocationSectionModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		/// <inheritdoc />
		public ProductModel Product { get; set; }

		/// <inheritdoc />
		public string ProductKey { get; set; }
	}
}
