/*
 * Reading type built on the typable base, adding a Value string.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class DeviceReadingTypeModel : TypableBaseModel, IDeviceReadingTypeModel
    {
        public string Value { get; set; }
    }
}
