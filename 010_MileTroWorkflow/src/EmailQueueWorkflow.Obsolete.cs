/*
 * Binds the base workflow to the EmailQueues entity set and supplies three mapping delegates that
 * turn an EmailQueue entity into an IEmailQueueModel at full, lite or list detail.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using LinqKit;
using static System.Diagnostics.Contracts.Contract;

namespace MileTro.Workflow
{
	/// <summary>
	/// A workflow that handles email queue related actions.
	/// </summary>
	public partial class EmailQueueWorkflow
	{
		// from WorkflowForBases
		protected override IDbSet<EmailQueue> GetDbSet() { return EntityContext.EmailQueues; }
		/// <summary>
		/// Each property is expression-bodied, so every read creates a fresh delegate over the
		/// BaseModelMapper method.
		/// </summary>
		public override Func<EmailQueue, IEmailQueueModel> MapFromConcreteFull => BaseModelMapper.MapEmailQueueModelFromEntityFull;
		public override Func<EmailQueue, IEmailQueueModel> MapFromConcreteLite => BaseModelMapper.MapEmailQueueModelFromEntityLite;
		public override Func<EmailQueue, IEmailQueueModel> MapFromConcreteList => BaseModelMapper.MapEmailQueueModelFromEntityList;
	}
}
