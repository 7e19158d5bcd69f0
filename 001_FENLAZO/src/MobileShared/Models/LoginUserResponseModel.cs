/*
 * Holds a login result with a message and user type; AccountIsOnHold may be null when not given.
 */
namespace MobileShared.Models
{
    public class LoginUserResponseModel
    {
        public bool IsLoggedIn { get; set; }

        public bool? AccountIsOnHold { get; set; }

        public string Message { get; set; }

        public string UserType { get; set; }
    }
}
