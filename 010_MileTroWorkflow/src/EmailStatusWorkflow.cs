/*
 * Adapts the status workflow base to email statuses. It names the EmailStatuses set as the entity
 * source and picks the mappers that turn an EmailStatus entity into an IStatusModel. Every other
 * member is inherited.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class EmailStatusWorkflow
		: WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IEmailStatus, EmailStatus>
		, IEmailStatusWorkflow
	{
		public EmailStatusWorkflow() { }
		public EmailStatusWorkflow(IMileTroEntities context) : base(context) { }
		public EmailStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		#region ReadPartFactories
		protected override IDbSet<EmailStatus> GetDbSet()
		{
			return EntityContext.EmailStatuses;
		}
		/// <summary>
		/// Full, Lite and List return mappers with the same signature, so a caller chooses the
		/// level of detail by choosing the property, not by changing types.
		/// </summary>
		public override System.Func<EmailStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapEmailStatusModelFromEntityFull; } }
		public override System.Func<EmailStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapEmailStatusModelFromEntityLite; } }
		public override System.Func<EmailStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapEmailStatusModelFromEntityList; } }
		#endregion
	}
}
