/*
 * Holds one notification record: scheduling, template, filter and distribution settings, plus an
 * optional user given both as UserID and as a nested model.
 */
using System;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class NotificationModel : BaseModel, INotificationModel
	{
		public string DisplayName { get; set; }
		public string MonitorInstance { get; set; }
		public string MessageTemplate { get; set; }
		public int? LastMessage { get; set; }
		public DateTime? ScheduledDateTime { get; set; }
		public string WorkflowInstance { get; set; }
		public int? ActionCodeMask { get; set; }
		public string Filter { get; set; }
		public string DistributionList { get; set; }
		public int? UserID { get; set; }
		public UserModel User { get; set; }
		/// <summary>
		/// Setting a value that is not a UserModel through the interface throws
		/// InvalidCastException; null is stored as null.
		/// </summary>
		IUserModel INotificationModel.User
		{
			get { return User; }
			set { User = (UserModel)value; }
		}
	}
}
