/*
 * Adds no members; search criteria come from BaseSearchModel, typed as
 * IVendorManufacturerSearchModel.
 */
namespace MileTro.Models
{
	public class VendorManufacturerSearchModel : BaseSearchModel, Interfaces.Models.IVendorManufacturerSearchModel
	{
		#region Constructors

		public VendorManufacturerSearchModel()
		{
		}

		#endregion Constructors
	}
}
