/*
 * Adds no members; criteria come from ContactableBaseSearchModel, typed as
 * IShipCarrierSearchModel.
 */
namespace MileTro.Models
{
	public class ShipCarrierSearchModel : ContactableBaseSearchModel, Interfaces.Models.IShipCarrierSearchModel
	{
		#region Constructors

		public ShipCarrierSearchModel()
		{
		}

		#endregion Constructors
	}
}
