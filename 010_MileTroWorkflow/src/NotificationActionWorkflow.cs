/*
 * Specializes the general workflow base for notification actions by supplying the
 * NotificationActions set and mappers from NotificationAction entities to
 * INotificationActionModel. Unlike the email workflows, it derives from WorkflowForBases rather
 * than a status or type base, and it adds nothing beyond these overrides.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class NotificationActionWorkflow
		: WorkflowForBases<INotificationActionModel, INotificationActionSearchModel, INotificationAction, NotificationAction>
		 , INotificationActionWorkflow
	{
	
		public NotificationActionWorkflow() { }
		public NotificationActionWorkflow(IMileTroEntities context) : base(context) { }
		public NotificationActionWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region ReadPartFactories
		/// <summary>
		/// Each call reads EntityContext afresh, so the returned set comes from whatever context
		/// the base holds at that moment.
		/// </summary>
		protected override IDbSet<NotificationAction> GetDbSet()
		{
			return EntityContext.NotificationActions;
		}
		public override System.Func<NotificationAction, INotificationActionModel> MapFromConcreteFull { get { return BaseModelMapper.MapNotificationActionModelFromEntityFull; } }
		public override System.Func<NotificationAction, INotificationActionModel> MapFromConcreteLite { get { return BaseModelMapper.MapNotificationActionModelFromEntityLite; } }
		public override System.Func<NotificationAction, INotificationActionModel> MapFromConcreteList { get { return BaseModelMapper.MapNotificationActionModelFromEntityList; } }
		#endregion

	}
}
