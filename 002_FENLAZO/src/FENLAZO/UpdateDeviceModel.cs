/*
 * Carries the serial number that QueryManager.UpdateDeviceID posts.
 */
namespace FENLAZO;

public class UpdateDeviceModel
{
	public required string DeviceSerialNumber { get; set; }
}
