/*
 * A pending invitation with ID, name and status code plus display text, all strings required.
 */
namespace FENLAZO;

public class PendingInviteModel
{
	public int ID { get; set; }

	public required string Name { get; set; }

	public required string Status { get; set; }

	public required string StatusText { get; set; }
}
