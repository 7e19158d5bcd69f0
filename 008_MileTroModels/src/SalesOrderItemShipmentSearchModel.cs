/*
 * Adds no members; search criteria come from BaseSearchModel, typed as
 * ISalesOrderItemShipmentSearchModel.
 */
namespace MileTro.Models
{
	public class SalesOrderItemShipmentSearchModel : BaseSearchModel, Interfaces.Models.ISalesOrderItemShipmentSearchModel
	{
		#region Constructors

		public SalesOrderItemShipmentSearchModel()
		{
		}

		#endregion Constructors
	}
}
