/*
 * Per-user flag thresholds, implementing IACONPatientFlagsModel: glucose over and under, ketone
 * over and under, and an over-glycemic case. Each is given as a value, a date range and, for most,
 * a percentage. All are kept as strings, so no parsing or range checking happens here.
 */
using ServiceStack;

using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class FENLAZOPatientFlagsModel : IACONPatientFlagsModel
    {
        public int UserID { get; set; }
        public string OverPercentage { get; set; }


        public string OverValue { get; set; }


        public string OverDaterange { get; set; }


        public string UnderPercentage { get; set; }

        public string UnderValue { get; set; }


        public string UnderDaterange { get; set; }


        public string KetoneOverPercentage { get; set; }


        public string KetoneOverValue { get; set; }


        public string KetoneOverDaterange { get; set; }


        public string KetoneUnderPercentage { get; set; }


        public string KetoneUnderValue { get; set; }


        public string KetoneUnderDaterange { get; set; }


        /// <summary>
        /// LastSync is a string as well; its format is whatever the filling code supplies.
        /// </summary>
        public string LastSync { get; set; }
        public string OverGlycemicValue { get; set; }
        public string OverGlycemicDaterange { get; set; }
    }
}
