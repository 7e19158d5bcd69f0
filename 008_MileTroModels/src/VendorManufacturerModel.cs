/*
 * Links one vendor to one manufacturer, holding each side's ID and loaded object. It also holds
 * each side's key and name as plain strings, which nothing in the class keeps in step with the
 * objects.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorManufacturerModel : BaseModel, IVendorManufacturerModel
	{
		public int ManufacturerID { get; set; }
		public ManufacturerModel Manufacturer { get; set; }
		IManufacturerModel IVendorManufacturerModel.Manufacturer { get { return Manufacturer; } set { Manufacturer = (ManufacturerModel)value; } }

		public string ManufacturerKey { get; set; }
		public string ManufacturerName { get; set; }

		public int VendorID { get; set; }
		public VendorModel Vendor { get; set; }
		IVendorModel IVendorManufacturerModel.Vendor{get { return Vendor; } set { Vendor = (VendorModel)value; }}

		public string VendorKey { get; set; }
		public string VendorName { get; set; }
	}
}
