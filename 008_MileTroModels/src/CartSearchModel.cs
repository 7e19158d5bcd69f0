/*
 * Adds nothing to SalesCollectionBaseSearchModel; exists to implement ICartSearchModel.
 */
namespace MileTro.Models
{
	public class CartSearchModel : SalesCollectionBaseSearchModel, Interfaces.Models.ICartSearchModel
	{
		#region Constructors

		public CartSearchModel()
		{
		}

		#endregion Constructors
	}
}
