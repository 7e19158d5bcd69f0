/*
 * Adds no members; search criteria come from BaseSearchModel, typed as ITermSearchModel.
 */
namespace MileTro.Models
{
	public class TermSearchModel : BaseSearchModel, Interfaces.Models.ITermSearchModel
	{
		#region Constructors

		public TermSearchModel()
		{
		}

		#endregion Constructors
	}
}
