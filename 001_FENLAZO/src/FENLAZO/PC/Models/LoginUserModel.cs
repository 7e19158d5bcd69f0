/*
 * Credentials that QueryManager.LoginUser serializes and posts to the sign-in endpoint.
 */
namespace FENLAZO.PC.Models
{
    public class LoginUserModel
    {
        #region Public

        public string UserName { get; set; }

        public string Password { get; set; }


        #endregion Public

    }
}
