/*
 * Identifies the account user whose sent invitation QueryManager.CancelInvitation cancels.
 */
namespace FENLAZO;

public class CancelInviteModel
{
	public int AccountUserID { get; set; }
}
