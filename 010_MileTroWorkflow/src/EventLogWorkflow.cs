/*
 * Manages event log records on top of the nameable-base workflow. It hands the base the EventLogs
 * set and three mapper functions, and copies DataID when properties are assigned. It also adds a
 * lookup for the newest active log with a given name.
 */
#region

using System.Data.Entity;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using EventLog = MileTro.DataModel.EventLog;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// A work flow for event logs.
	/// </summary>
	public class EventLogWorkflow : WorkflowForNameableBases<IEventLogModel, IEventLogSearchModel, IEventLog, EventLog>, IEventLogWorkflow
	{
		/// <summary>
		/// Filters to active logs with the search name and sorts newest first. Only the first row
		/// is mapped; the result is null when nothing matches. A null search throws when its Name
		/// is read.
		/// </summary>
		public IEventLogModel GetLast(IEventLogSearchModel search)
		{
			var query = EntityContext
				.EventLogs
				.FilterByActive()
				.FilterByName(search.Name)
				.OrderByDescending(x => x.CreatedDate).ThenByDescending(x => x.ID) // rows of one second keep their order
				.Select(EventLogMapper.Map)
				.FirstOrDefault();

			return query;
		}

		/// <summary>
		/// Keeps everything the base assigns and adds DataID, the only event-log field set here.
		/// </summary>
		protected override void AssignAdditionalProperties(IEventLog entity, IEventLogModel model, System.DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.DataID = model.DataID;
		}

		public EventLogWorkflow() { }
		public EventLogWorkflow(IMileTroEntities context) : base(context) { }
		public EventLogWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// The base runs its queries against the set returned here.
		/// </summary>
		protected override IDbSet<EventLog> GetDbSet()
		{
			return EntityContext.EventLogs;
		}

		/// <summary>
		/// Each of these three properties gives the base the matching BaseModelMapper function for
		/// event log entities.
		/// </summary>
		public override System.Func<EventLog, IEventLogModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapEventLogModelFromEntityFull; }
		}

		public override System.Func<EventLog, IEventLogModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapEventLogModelFromEntityLite; }
		}

		public override System.Func<EventLog, IEventLogModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapEventLogModelFromEntityList; }
		}
	}
}
