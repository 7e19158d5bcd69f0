/*
 * An indexed choice whose Label and Option must be set in the object initializer.
 */
namespace FENLAZO;

public class OptionModel
{
	public int Index { get; set; }

	public required string Label { get; set; }

	public required string Option { get; set; }
}
