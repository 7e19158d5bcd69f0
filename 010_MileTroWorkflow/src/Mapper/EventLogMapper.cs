using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps an EventLog entity to its model.</summary>
	public static class EventLogMapper
	{
		public static IEventLogModel Map(EventLog entity) => entity.MapEventLogModelFromEntityFull();
	}
}
