/*
 * Adds no members; criteria come from NameableBaseSearchModel, typed as ITaxDistrictSearchModel.
 */
namespace MileTro.Models
{
	public class TaxDistrictSearchModel : NameableBaseSearchModel, Interfaces.Models.ITaxDistrictSearchModel
	{
		#region Constructors

		public TaxDistrictSearchModel()
		{
		}

		#endregion Constructors
	}
}
