/*
 * Summary of one patient, implementing IACONPatientModel: identity, age, glucose unit, diabetes
 * type, average glucose and ketone levels and last sync, all held as text besides the ID, plus
 * boolean flags.
 */
using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class FENLAZOPatientModel : IACONPatientModel
    {
        public int PatientID { get; set; }
        public string PatientName { get; set; }
        public string Age { get; set; }
        public string GlucoseUnit { get; set; }
        public string DiabetesType { get; set; }
        public string AvgGlucoseLevel { get; set; }
        public string AvgKetoneLevel { get; set; }
        public string LastSync { get; set; }
        /// <summary>
        /// These booleans are plain settable values; nothing in this class derives them from the
        /// readings above.
        /// </summary>
        public bool HasADevice { get; set; }
        public bool ShowHighReading { get; set; }
        public bool ShowLowReading { get; set; }
        public bool ShowVariability { get; set; }
        public bool ShowDataSync { get; set; }
        public bool IsHighlighted { get; set; }
        public string EHRNumber { get; set; }
    }
}
