/*
 * Gives the general workflow base what it needs for notification messages: the
 * NotificationMessages set and three mappers from NotificationMessage to
 * INotificationMessageModel. Each mapper property returns a BaseModelMapper method, so changing
 * what a message model carries means changing that mapper, not this class.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class NotificationMessageWorkflow
		: WorkflowForBases<INotificationMessageModel, INotificationMessageSearchModel, INotificationMessage, NotificationMessage>
		, INotificationMessageWorkflow
	{
	
		public NotificationMessageWorkflow() { }
		public NotificationMessageWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// The alternate context is passed through untouched, and how it is used is decided in the
		/// base.
		/// </summary>
		public NotificationMessageWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region ReadPartFactories
		protected override IDbSet<NotificationMessage> GetDbSet()
		{
			return EntityContext.NotificationMessages;
		}
		public override System.Func<NotificationMessage, INotificationMessageModel> MapFromConcreteFull { get { return BaseModelMapper.MapNotificationMessageModelFromEntityFull; } }
		public override System.Func<NotificationMessage, INotificationMessageModel> MapFromConcreteLite { get { return BaseModelMapper.MapNotificationMessageModelFromEntityLite; } }
		public override System.Func<NotificationMessage, INotificationMessageModel> MapFromConcreteList { get { return BaseModelMapper.MapNotificationMessageModelFromEntityList; } }
		#endregion

	}
}
