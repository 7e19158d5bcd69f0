/*
 * Login result read from the server; AccountIsOnHold stays null when the reply omits it.
 */
namespace FENLAZO;

public class LoginUserResponseModel
{
	public bool IsLoggedIn { get; set; }

	public string Message { get; set; } = string.Empty;

	public bool? AccountIsOnHold { get; set; }

	public string UserType { get; set; } = string.Empty;
}
