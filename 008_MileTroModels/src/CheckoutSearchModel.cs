/*
 * Adds no members; search criteria come from BaseSearchModel, typed as ICheckoutSearchModel.
 */
namespace MileTro.Models
{
	public class CheckoutSearchModel : BaseSearchModel, Interfaces.Models.ICheckoutSearchModel
	{
		#region Constructors

		public CheckoutSearchModel()
		{
		}

		#endregion Constructors
	}
}
