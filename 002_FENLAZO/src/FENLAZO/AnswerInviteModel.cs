/*
 * Carries the invited account user's ID and whether the invitation is accepted, posted by
 * QueryManager.AnswerInvitation.
 */
namespace FENLAZO;

public class AnswerInviteModel
{
	public int AccountUserID { get; set; }

	public bool Accepted { get; set; }
}
