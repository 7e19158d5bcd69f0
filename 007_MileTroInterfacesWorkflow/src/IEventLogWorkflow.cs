/*
 * Declares the event log contract on the nameable base workflow, adding GetLast, which returns one
 * entry for a search model.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Event Log workflow
	/// </summary>
	public interface IEventLogWorkflow : IWorkflowForNameableBases<IEventLogModel, IEventLogSearchModel, IEventLog, EventLog>
	{
		IEventLogModel GetLast(IEventLogSearchModel search);
	}
}
