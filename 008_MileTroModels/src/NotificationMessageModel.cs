/*
 * Describes a notification message with optional workflow, action, entity, account and user
 * references. The account and user are held both as nullable IDs and as loaded models exposed
 * through INotificationMessageModel.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class NotificationMessageModel : BaseModel, INotificationMessageModel
    {
        public string Message { get; set; }
        public string WorkflowInstance { get; set; }
        public int? ActionID { get; set; }
        public int? EntityID { get; set; }
        public int? AccountID { get; set; }
        public AccountModel Account { get; set; }
        IAccountModel INotificationMessageModel.Account
        {
            get { return Account; }
            // Both interface setters cast, so an implementation other than AccountModel or
            // UserModel throws InvalidCastException.
            set { Account = (AccountModel) value; }
        }
        public int? UserID { get; set; }
        public UserModel User { get; set; }
        IUserModel INotificationMessageModel.User
        {
            get { return User; }
            set { User = (UserModel) value; }
        }
    }
}
