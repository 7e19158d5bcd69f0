/*
 * Holds the signed-in user's state in one lazily created shared instance. Fields start empty, null
 * or false, except Unit, which starts as FENLAZO.Core.Unit.DefaultUnit.
 */
using MileTro.Models;

namespace MobileShared;

public class UserManager
{
	private static UserManager _instance;

	public string DeviceID { get; set; } = string.Empty;

	public bool IsLoggedIn { get; set; }

	public string UserName { get; set; } = string.Empty;

	public string Unit { get; set; } = FENLAZO.Core.Unit.DefaultUnit;

	public bool IsPatient { get; set; }

	public UserMobileModel UserModel { get; set; }

	public static UserManager GetInstance()
	{
		return _instance ?? (_instance = new UserManager());
	}
}
