/*
 * Credentials that QueryManager.LoginUser serializes and posts; both strings default to empty.
 */
namespace FENLAZO;

public class LoginUserModel
{
	public string UserName { get; set; } = string.Empty;

	public string Password { get; set; } = string.Empty;
}
