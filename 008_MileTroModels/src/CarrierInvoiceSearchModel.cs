/*
 * Adds no members; search criteria come from BaseSearchModel, typed as ICarrierInvoiceSearchModel.
 */
namespace MileTro.Models
{
	public class CarrierInvoiceSearchModel : BaseSearchModel, Interfaces.Models.ICarrierInvoiceSearchModel
	{
		#region Constructors

		public CarrierInvoiceSearchModel()
		{
		}

		#endregion Constructors
	}
}
