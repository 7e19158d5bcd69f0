/*
 * Identifies the support team member, by user ID, that QueryManager.RemoveSupportTeamMember
 * removes.
 */
namespace FENLAZO;

public class RemoveSupportTeamMemberModel
{
	public int SupportMemberUserID { get; set; }
}
