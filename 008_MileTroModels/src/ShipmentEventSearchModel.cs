/*
 * Adds no members; search criteria come from BaseSearchModel, typed as IShipmentEventSearchModel.
 */
namespace MileTro.Models
{
	public class ShipmentEventSearchModel : BaseSearchModel, Interfaces.Models.IShipmentEventSearchModel
	{
		#region Constructors

		public ShipmentEventSearchModel()
		{
		}

		#endregion Constructors
	}
}
