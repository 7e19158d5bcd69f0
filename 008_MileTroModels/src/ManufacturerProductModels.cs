using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ManufacturerProductModel: BaseModel, IManufacturerProductModel
	{
		/// <inheritdoc />
		public int ProductID { get; set; }

		/// <inheritdoc />
		IProductModel IManufacturerProductModel.Product { get { return Product; } set { Product = (ProductModel)value; } }
		
		/// <inheritdoc />
		public ProductModel Product { get; set; }

		/// <inheritdoc />
		public string ProductKey { get; set; }

		/// <inheritdoc />
		public string ProductName { get; set; }

		/// <inheritdoc />
		public int ManufacturerID { get; set; }

		/// <inheritdoc />
		IManufacturerModel IManufacturerProductModel.Manufacturer { get { return Manufacturer; } set { Manufacturer = (ManufacturerModel)value; } }
		
		/// <inheritdoc />
		public ManufacturerModel Manufacturer { get; set; }

		/// <inheritdoc />
		public string ManufacturerKey { get; set; }

		/// <inheritdoc />
		public string ManufacturerName { get; set; }
	}
}
