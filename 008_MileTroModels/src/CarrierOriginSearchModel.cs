/*
 * Adds no members; search criteria come from BaseSearchModel, typed as ICarrierOriginSearchModel.
 */
namespace MileTro.Models
{
	public class CarrierOriginSearchModel : BaseSearchModel, Interfaces.Models.ICarrierOriginSearchModel
	{
		#region Constructors

		public CarrierOriginSearchModel()
		{
		}

		#endregion Constructors
	}
}
