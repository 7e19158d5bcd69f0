/*
 * Wraps a device reading by copying the listed fields from a DeviceReadingModel and builds a
 * display string that pairs the reading with a unit label. The unit normally comes from the
 * current unit setting, chosen by the source's ketone flag.
 */
using MileTro.Models;

namespace FENLAZO.Custom
{
    public class ReadingModel : DeviceReadingModel
    {
        public ReadingModel(DeviceReadingModel value)
        {
            ID = value.ID;
            CustomKey = value.CustomKey;
            Active = value.Active;
            CreatedDate = value.CreatedDate;
            UpdatedDate = value.UpdatedDate;
            DeviceCustomKey = value.DeviceCustomKey;
            Device = value.Device;
            DeviceID = value.DeviceID;
            UserId = value.UserId;
            ManualEntry = value.ManualEntry;
            SubType = value.SubType;
            Reading = value.Reading;
            ReadingDate = value.ReadingDate;
            TypeName = value.TypeName;
            TypeKey = value.TypeKey;
            Type = value.Type;
            TypeID = value.TypeID;
            Note = value.Note;


            var unit = Core.Unit.CurrentUnitDisplay(value.IsKetone);
            if (ManualEntry)
            {
                // Manual entries instead use a localized unit looked up by type name, so TypeName
                // "Steps" reads key "activityUnitSteps"; a missing key gives null, leaving only
                // the reading and a space.
                unit = I18N.AppResources.ResourceManager.GetString($"activityUnit{TypeName}");
            }

            // For example, Reading 5.4 with unit "mmol/L" gives "5.4 mmol/L".
            DisplayReading = $"{Reading} {unit}";
        }

        /// <summary>
        /// Set only in the constructor, so later changes to Reading or TypeName do not update it.
        /// </summary>
        public string DisplayReading { get; private set; }
    }
}
