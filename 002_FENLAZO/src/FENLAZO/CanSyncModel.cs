/*
 * Wraps a device serial number as the body QueryManager.CanSyncDevice posts.
 */
namespace FENLAZO;

public class CanSyncModel
{
	public required string DeviceSerialNumber { get; set; }
}
