/*
 * Sign-in reply read from JSON. AccountIsOnHold is nullable, so it stays null when the reply omits
 * it.
 */
namespace FENLAZO.PC.Models
{
    public class LoginUserResponseModel
    {
        #region Public

        public bool IsLoggedIn { get; set; }

        public bool? AccountIsOnHold { get; set; }

        public string Message { get; set; }

        public string UserType { get; set; }

        #endregion Public
    }
}
