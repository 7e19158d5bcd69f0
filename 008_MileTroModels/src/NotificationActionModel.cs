/*
 * Notification action described by a system message, display name and action type, all plain
 * strings.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class NotificationActionModel : BaseModel, INotificationActionModel
    {
        public string SystemMessage { get; set; }
        public string DisplayName { get; set; }
        public string ActionType { get; set; }
    }
}
