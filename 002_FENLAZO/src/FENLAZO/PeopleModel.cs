/*
 * A person with ID, name, email and a type code plus display text; every string is required at
 * creation.
 */
namespace FENLAZO;

public class PeopleModel
{
	public int ID { get; set; }

	public required string Name { get; set; }

	public required string Email { get; set; }

	public required string Type { get; set; }

	public required string TypeText { get; set; }
}
