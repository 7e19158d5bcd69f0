/*
 * Fits notifications into the general workflow base. It names the Notifications set and the
 * BaseModelMapper methods that map a Notification entity to INotificationModel at full, lite and
 * list detail.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class NotificationWorkflow
		: WorkflowForBases<INotificationModel, INotificationSearchModel, INotification, Notification>
		, INotificationWorkflow
	{
		public NotificationWorkflow() { }
		public NotificationWorkflow(IMileTroEntities context) : base(context) { }
		public NotificationWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		#region ReadPartFactories
		protected override IDbSet<Notification> GetDbSet()
		{
			return EntityContext.Notifications;
		}
		/// <summary>
		/// The three properties differ only in which mapper they return. All take the same entity
		/// and yield the same model interface, so each fits wherever a Func of that shape is
		/// expected.
		/// </summary>
		public override System.Func<Notification, INotificationModel> MapFromConcreteFull { get { return BaseModelMapper.MapNotificationModelFromEntityFull; } }
		public override System.Func<Notification, INotificationModel> MapFromConcreteLite { get { return BaseModelMapper.MapNotificationModelFromEntityLite; } }
		public override System.Func<Notification, INotificationModel> MapFromConcreteList { get { return BaseModelMapper.MapNotificationModelFromEntityList; } }
		#endregion
	}
}
