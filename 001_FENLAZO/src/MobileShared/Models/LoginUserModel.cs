/*
 * Holds a user name and password pair as plain settable strings.
 */
namespace MobileShared.Models
{
    public class LoginUserModel
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
