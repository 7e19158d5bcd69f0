/*
 * Contact email, first name, last name and type name for an invitation;
 * QueryManager.SendInvitation posts it.
 */
namespace FENLAZO;

public class SendInvitationModel
{
	public required string ContactEmail { get; set; }

	public required string ContactFirstName { get; set; }

	public required string ContactLastName { get; set; }

	public required string TypeName { get; set; }
}
