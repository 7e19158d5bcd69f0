using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Structure
{
	/// <summary>
	/// Event Log service
	/// </summary>
	public class EventLogService : MileTroServiceBase
	{
		/// <summary>
		/// Use to get a EventLog
		/// </summary>
		/// <returns>EventLogs</returns>
		public List<EventLogModel> Any(GetEventLogs request)
		{
			int count;
			int recordCount;
			return Workflows.EventLogs.Search(request, false, out count, out recordCount)?.Cast<EventLogModel>().ToList();
		}

		/// <summary>
		/// Use to get the last EventLog
		/// </summary>
		/// <returns>EventLog</returns>
		public EventLogModel Any(GetLastEventLog request)
		{
			return (EventLogModel)Workflows.EventLogs.GetLast(request);
		}

		/// <summary>
		/// Use to get a EventLog
		/// </summary>
		public EventLogModel Any(GetEventLog request)
		{
			return (EventLogModel)Workflows.EventLogs.Get(request.ID);
		}

		/// <summary>
		/// Use to create a EventLog
		/// </summary>
		public EventLogModel Any(CreateEventLog request)
		{
			return (EventLogModel)Workflows.EventLogs.Create(request);
		}

		/// <summary>
		/// Use to update a EventLog
		/// </summary>
		public EventLogModel Any(UpdateEventLog request)
		{
			return (EventLogModel)Workflows.EventLogs.Update(request);
		}

		/// <summary>
		/// Use to deactivate an EventLog
		/// </summary>
		public bool Any(DeactivateEventLog request)
		{
			return Workflows.EventLogs.Deactivate(request.ID);
		}
	}

	/// <summary>
	/// Use to get event logs
	/// </summary>
	[Route("/EventLog/EventLogs", "GET", Summary = "Use to get event log")]
	public class GetEventLogs : EventLogSearchModel, IReturn<List<EventLogModel>> { }

	/// <summary>
	/// Use to get the last event log
	/// </summary>
	[Route("/EventLog/EventLogs/Last", "GET", Summary = "Use to get event log")]
	public class GetLastEventLog : EventLogSearchModel, IReturn<EventLogModel> { }

	/// <summary>
	/// Use to get a specific event log
	/// </summary>
	[Route("/EventLog/{ID}", "GET", Summary = "Use to get a specific event log")]
	public class GetEventLog : ImplementsID, IReturn<EventLogModel> { }

	/// <summary>
	/// Use to create event log
	/// </summary>
	[Authenticate]
	[Route("/EventLog/Create", "POST", Summary = "Use to create event log")]
	public class CreateEventLog : EventLogModel, IReturn<EventLogModel> { }

	/// <summary>
	/// Use to update event log
	/// </summary>
	[Authenticate]
	[Route("/EventLog/{ID}", "POST", Summary = "Use to update event log")]
	public class UpdateEventLog : EventLogModel, IReturn<EventLogModel> { }

	/// <summary>
	/// Use to deactivate a event log
	/// </summary>
	[Authenticate]
	[Route("/EventLog/{ID}/Deactivate", "POST", Summary = "Use to deactivate a event log")]
	public class DeactivateEventLog : ImplementsID, IReturn<bool> { }
}
