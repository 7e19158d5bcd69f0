using ServiceStack;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class InventoryModel: BaseModel, IInventoryModel
	{
		/// <inheritdoc />
		public decimal Quantity { get; set; }

		/// <inheritdoc />
		public int ProductID { get; set; }

		/// <inheritdoc />
		IProductModel IInventoryModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		/// <inheritdoc />
		public ProductModel Product { get; set; }

		/// <inheritdoc />
		public string ProductKey { get; set; }

		/// <inheritdoc />
		public int? InventoryLocationSectionID { get; set; }

		/// <inheritdoc />
		IInventoryLocationSectionModel IInventoryModel.InventoryLocationSection { get { return InventoryLocationSection; } set { InventoryLocationSection = (InventoryLocationSectionModel)value; } }
		
		/// <inheritdoc />
		public InventoryLocationSectionModel InventoryLocationSection { get; set; }

		/// <inheritdoc />
		public string InventoryLocationSectionKey { get; set; }

		/// <inheritdoc />
		public int? SalesOrderItemID { get; set; }

		/// <inheritdoc />
		ISalesItemBaseModel IInventoryModel.SalesOrderItem { get { return SalesOrderItem; } set { SalesOrderItem = (SalesItemBaseModel)value; } }

		/// <inheritdoc />
		public SalesItemBaseModel SalesOrderItem { get; set; }

		/// <inheritdoc />
		public int? PurchaseOrderItemID { get; set; }

		/// <inheritdoc />
		ISalesItemBaseModel IInventoryModel.PurchaseOrderItem { get { return PurchaseOrderItem; } set { PurchaseOrderItem = (SalesItemBaseModel)value; } }

		/// <inheritdoc />
		public SalesItemBaseModel PurchaseOrderItem { get; set; }
	}
}
