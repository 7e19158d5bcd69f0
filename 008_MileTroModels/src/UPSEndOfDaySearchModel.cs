/*
 * Adds no members; search criteria come from BaseSearchModel, typed as IUPSEndOfDaySearchModel.
 */
namespace MileTro.Models
{
	public class UPSEndOfDaySearchModel : BaseSearchModel, Interfaces.Models.IUPSEndOfDaySearchModel
	{
		#region Constructors

		public UPSEndOfDaySearchModel()
		{
		}

		#endregion Constructors
	}
}
