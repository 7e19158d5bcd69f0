using ServiceStack;
using MileTro.Controller;
using MileTro.Interfaces.Workflow;
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
    /// <summary>
    /// Use to send a partially shipped notification for a specific sales order
    /// </summary>
    [Route("/Notification/PartiallyShipped/{ID}", "POST", Summary = "Use to update a specific sales order item")]
    public class SendPartiallyShippedNotification : ImplementsID
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to send a receipt notification for a specific sales order
    /// </summary>
    [Route("/Notification/ReceiptNotification/{ID}", "POST", Summary = "Use to update a specific sales order item")]
    public class SendReceiptNotification : ImplementsID
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to send a receipt notification for a specific sales order to an email address
    /// </summary>
    [Route("/Notification/ReceiptNotificationWithEmail", "POST", Summary = "Use to update a specific sales order item")]
    public class SendReceiptNotificationWithEmail : IReturn<bool>
    {
        [ApiMember(Name = "OrderID", IsRequired = true, ParameterType = "data", DataType = "int", Description = "Order ID")]
        public int OrderID { get; set; }
        [ApiMember(Name = "Email", IsRequired = true, ParameterType = "data", DataType = "string", Description = "Email address to send the notification to")]
        public string Email { get; set; }
    }

    /// <summary>
    /// Use to send a shipped notification for a specific sales order
    /// </summary>
    [Route("/Notification/ShippedNotification/{ID}", "POST", Summary = "Use to update a specific sales order item")]
    public class SendShippedNotification : ImplementsID
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to send a registration notification for the current user
    /// </summary>
    [Route("/Notification/UserRegistrationNotification/", "POST", Summary = "Use to update a specific sales order item")]
    public class SendUserRegistrationNotification
    {
        [ApiMember(Name = "template", IsRequired = true, ParameterType = "data", DataType = "string", Description = "Email address to send the notification to")]
        public string Email { get; set; }
    }

    public class SalesOrderNotificationService : MileTroServiceBase
    {
        public void Any(SendPartiallyShippedNotification request)
        {
            var controller = new NotificationController(Workflows);
            controller.SendPartiallyShippedNotification(request.ID);
        }

        public void Any(SendReceiptNotification request)
        {
            var controller = new NotificationController(Workflows);
            controller.SendReceiptNotification(request.ID, null);
        }

        public bool Any(SendReceiptNotificationWithEmail request)
        {
            var controller = new NotificationController(Workflows);
            return controller.SendReceiptNotification(request.OrderID, request.Email);
        }

        public void Any(SendShippedNotification request)
        {
            var controller = new NotificationController(Workflows);
            controller.SendShippedNotification(request.ID);
        }

        public void Any(SendUserRegistrationNotification request)
        {
            var user = Workflows.Users.Get(CurrentUser.ID.Value);
            var controller = new NotificationController(Workflows);
            controller.SendRegistrationNotification(request.Email, user);
        }
    }
}
