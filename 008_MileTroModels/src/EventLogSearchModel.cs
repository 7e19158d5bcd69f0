/*
 * Adds no members; criteria come from NameableBaseSearchModel, typed as IEventLogSearchModel.
 */
namespace MileTro.Models
{
	public class EventLogSearchModel : NameableBaseSearchModel, Interfaces.Models.IEventLogSearchModel
	{
		#region Constructors

		public EventLogSearchModel()
		{
		}

		#endregion Constructors
	}
}
