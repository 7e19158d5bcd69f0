/*
 * Three sync outcomes; Error is first, so it is the default value.
 */
namespace MileTro.Models.Devices
{
	public enum DeviceSyncStatus
	{
		Error,
		NewDevice,
		OK
	}
}
