/*
 * Carries a sync outcome together with the integer user ID it concerns.
 */
namespace MileTro.Models.Devices
{
	public class DeviceSyncStatusResponse
	{
		public DeviceSyncStatus DeviceSyncStatus { get; set; }
		public int UserID { get; set; }
	}
}
