/*
 * Describes a discovered Bluetooth device by address and name, with a flag marking it as new.
 */
namespace FENLAZO;

public class BDeviceModel
{
	public required string Address { get; set; }

	public required string Name { get; set; }

	public bool IsNew { get; set; }
}
