/*
 * Holds a meter's US-version flag and unit; ToString renders both as "IsUSVersion = True, Unit =
 * ...".
 */
namespace FENLAZO;

public class MeterConfigModel
{
	public bool IsUSVersion { get; set; }

	public required string Unit { get; set; }

	public override string ToString()
	{
		return $"IsUSVersion = {IsUSVersion}, Unit = {Unit}";
	}
}
