using System;
using MileTro.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using StructureMap;

namespace MileTro.Workflow
{
	/// <summary>
	/// A workflow that handles email queue related actions.
	/// </summary>
	public partial class EmailQueueWorkflow : IDisposable
	{
		public void Dispose()
		{
			DisposeEmailBatchTimer();
		}
	}
}
