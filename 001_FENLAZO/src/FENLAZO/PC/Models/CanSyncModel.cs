/*
 * Request body that QueryManager.CanSyncDevice serializes to JSON, carrying only the meter's
 * serial number.
 */
namespace FENLAZO.PC.Models
{
    public class CanSyncModel
    {
        public string DeviceSerialNumber { get; set; }
    }
}
