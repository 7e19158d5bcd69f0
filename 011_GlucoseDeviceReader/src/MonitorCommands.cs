/*
 * Builds command frames for a meter and parses its text replies, each passed in as a string array
 * whose first element starts with a command echo such as &GZ or &DB. ParseConfig stores a
 * MeterConfigModel in ConfigModel, and ParseRecords later reads it to pick the low glucose bound,
 * so the configuration reply should be parsed first; without it the non-US bound applies.
 * ParseRecords checks the reply's CRC with Message.ModRTU_CRC, then rebuilds Log from the body's
 * records, mapping meter flag bits to DeviceMeasurementType and marking out-of-range readings LO
 * or HI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;

namespace GlucoseDeviceReader
{
    public class MonitorCommands
    {
        /// <summary>
        /// Raw integer bounds used by ParseLHFlag: a reading at or below the low bound is LO, and
        /// one at or above the high bound is HI.
        /// </summary>
        private const int GLUCOSE_US_LO = 39;
        private const int GLUCOSE_OUS_LO = 9;
        private const int GLUCOSE_HI = 601;
        private const int KETONE_LO = 0;
        private const int KETONE_HI = 81;

        public class MeterConfigModel
        {
            public bool IsUSVersion { get; set; }
            public string Unit { get; set; }
            public override string ToString()
            {
                return string.Format("IsUSVersion = {0}, Unit = {1}", this.IsUSVersion, this.Unit);
            }
        }
        public MeterConfigModel ConfigModel { get; private set; } = null;
        /// <summary>
        /// Stays null until ParseRecords accepts a header, then is replaced with a new list before
        /// the CRC check, so a bad CRC leaves it empty.
        /// </summary>
        public List<DeviceReadingModel> Log { get; private set; }
        public class CurrentValueModel
        {
            public bool KetoneMark { get; set; }
            public bool IsKetoneResult { get; set; }
        }
        /// <summary>
        /// Each access builds a new frame: the command text with its trailing space, then the CRC
        /// suffix from ToMeter.
        /// </summary>
        public virtual byte[] UploadRecords => $"&GZ ".ToMeter();
        public virtual byte[] GetMeterID => $"&DB ".ToMeter();               // &DB <ISIDH/ISIDL> Read Meter ID Number
        public virtual byte[] GetDateTime => $"&Dj ".ToMeter();              // &Dj <ISIDH/ISIDL> Read Date Time from meter
        public virtual byte[] GetMeterName => $"&Dx ".ToMeter();             // &Dx <ISIDH/ISIDL> Read Meter Name
        public virtual byte[] PowerOff => $"&DH ".ToMeter();                 // &DH <ISIDH/ISIDL> Power Off
        public virtual byte[] GetVersion => $"&G* ".ToMeter();               // &G* <ISIDH/ISIDL> Read Version
        public virtual byte[] Reset => $"&GJ ".ToMeter();
        public virtual string ParseRecords(string[] recordSet)
        {
            // recordSet holds header, body and received CRC at indexes 0 to 2; any other header
            // returns empty without touching Log.
            if (!(recordSet[0].StartsWith("&GZ")||recordSet[0].StartsWith("&AZ"))) return string.Empty;
            // The body is split on U+001E; the first piece is returned as the result and the
            // remaining pieces are readings.
            var records = recordSet[1].Split(new char[] { '\u001E' }, StringSplitOptions.RemoveEmptyEntries);

            Log = new List<DeviceReadingModel>();

            // ModRTU_CRC appends a carriage return, so one is added here; the received CRC must
            // also carry the leading character ModRTU_CRC prefixes, or the strings never match.
            var reccrc = recordSet[2] + '\r';
            var build_message = recordSet[0] + " " + recordSet[1];
            var build_message_crc = Message.ModRTU_CRC(build_message.ToCharArray());
            if (reccrc != build_message_crc)
            {
                throw new InvalidOperationException($"BAD CRC");
            }
            // All is used only to iterate: the lambda always returns true, so every record after
            // the first is visited, and a record that throws while parsing is dropped by the
            // catch.
            records.Skip(1).All(item =>
            {
                try
                {

                    if (recordSet[0].StartsWith("&GZ"))
                    {
                        // &GZ record fields: packed MMDDYYhhmm timestamp, raw reading, meter flag
                        // bits, and at index 4 an optional status number; index 3 is not read.
                        var i = item.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        var date = i[0];
                        int MM = Convert.ToInt32(date.Substring(0, 2));
                        int DD = Convert.ToInt32(date.Substring(2, 2));
                        // Two-digit years map to 2000 through 2099.
                        int YY = Convert.ToInt32(date.Substring(4, 2)) + 2000;
                        int hh = Convert.ToInt32(date.Substring(6, 2));
                        int mm = Convert.ToInt32(date.Substring(8, 2));
                        var reading = i[1];
                        DeviceMeasurementType type = Map(i[2]);
                        string current = i.Length >= 5 ? i[4] : null;

                        // favor the current value over s-value, old meters will not return this
                        if (type is DeviceMeasurementType.Control || type is DeviceMeasurementType.Mark || type is (DeviceMeasurementType.Mark | DeviceMeasurementType.Control) )
                        {
                            // The is patterns test equality, so only records flagged exactly
                            // Control, Mark or both are dropped; Mark combined with a meal flag
                            // keeps the record.
                            return true;
                        }
                        var signed = ParseCurrent(current);
                        bool isKetone = signed?.IsKetoneResult ?? false;
                        // The flag is taken from the raw integer before ketone scaling, so ketone
                        // bounds are in tenths.
                        string lhflag = ParseLHFlag(reading, isKetone, this.ConfigModel?.IsUSVersion ?? false);
                        if (isKetone)
                            reading = ParseKetoneReading(reading);
                        Log.Add(new DeviceReadingModel
                        {
                            ReadingDate = new DateTime(YY, MM, DD, hh, mm, 0),
                            Type = new DeviceReadingTypeModel { Name = type.ToString(), Value = ((int)type).ToString() },
                            Reading = reading,
                            IsKetone = isKetone,
                            LHFlag = lhflag
                        });
                    }
                    else
                    {
                        // &AZ audit fields: month, day, two-digit year, hour, minute, reading,
                        // flag; a flag of 1 drops the record, and the raw flag number becomes the
                        // Type value.
                        var i = item.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        int MM = Convert.ToInt32(i[0]);
                        int DD = Convert.ToInt32(i[1]);
                        int YY = Convert.ToInt32(i[2]) + 2000;
                        int hh = Convert.ToInt32(i[3]);
                        int mm = Convert.ToInt32(i[4]);
                        int flag = Convert.ToInt32(i[6]);

                        if (flag == 1)
                            return true; // strip ketone values from audit trail

                        Log.Add(new DeviceReadingModel
                        {
                            ReadingDate = new DateTime(YY, MM, DD, hh, mm, 0),
                            Type = new DeviceReadingTypeModel { Name = "None", Value = flag.ToString() },
                            Reading = i[5],
                        });
                    }
                }
                catch( Exception )
                {
                    // do not break, if invalid format in audit trail continue to the next record
                }
                return true;
            });

            // An empty record set has no header either.
            return records.Length > 0 ? records[0] : string.Empty;
        }
        /// <summary>
        /// Returns null for blank text, which ParseRecords treats as a glucose result; non-numeric
        /// text throws. Bit 15 sets KetoneMark and bit 12 IsKetoneResult, e.g. 4096 gives
        /// IsKetoneResult true and KetoneMark false.
        /// </summary>
        public static CurrentValueModel ParseCurrent(string current)
        {
            if (string.IsNullOrWhiteSpace(current)) return null;
            var v = uint.Parse(current);
            return new CurrentValueModel
            {
                KetoneMark = ((v >> 15) & 0x01) != 0, // +for gluc | -for ket
                IsKetoneResult = ((v >> 12) & 0x01) != 0 // Use ketone result marking
            };
        }

        /// <summary>
        /// Divides the integer by ten with invariant formatting, so 15 becomes "1.5" and 20 becomes
        /// "2".
        /// </summary>
        public static string ParseKetoneReading(string reading)
        {
            var intReading = int.Parse(reading);
            var translatedReading = (intReading / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return translatedReading;
        }

        private DeviceMeasurementType Map( string value ) => Map( Convert.ToInt32( value ) );
        /// <summary>
        /// Meter bits map to enum values with different numbers: 0x01 AfterMeal, 0x02 BeforeMeal,
        /// 0x04 Mark, 0x08 Control; e.g. meter value 2 yields BeforeMeal, which ParseRecords stores
        /// as Value "8".
        /// </summary>
        private static DeviceMeasurementType Map(int value)
            => ((value & 0x01) == 0x01 ? DeviceMeasurementType.AfterMeal : DeviceMeasurementType.None)
             | ((value & 0x02) == 0x02 ? DeviceMeasurementType.BeforeMeal : DeviceMeasurementType.None)
             | ((value & 0x04) == 0x04 ? DeviceMeasurementType.Mark : DeviceMeasurementType.None)
             | ((value & 0x08) == 0x08 ? DeviceMeasurementType.Control : DeviceMeasurementType.None);

        public virtual string ParseDate(string[] result)
        {
            // Short-circuiting keeps result[1] from being read when the array has only one
            // element.
            if ( !(( result[0].StartsWith("&Dj") || result[0].StartsWith("&Aj")) && result.Length > 1) || string.IsNullOrWhiteSpace(result[1]))
            {
                return string.Empty;
            }
            // Expects at least twelve digits laid out YYMMDDhhmmss and returns DateTime ticks as a
            // decimal string; shorter or non-numeric text throws.
            var date = result[1];
            int YY = Convert.ToInt32(date.Substring(0, 2)) + 2000;
            int MM = Convert.ToInt32(date.Substring(2, 2));
            int DD = Convert.ToInt32(date.Substring(4, 2));
            int hh = Convert.ToInt32(date.Substring(6, 2));
            int mm = Convert.ToInt32(date.Substring(8, 2));
            int ss = Convert.ToInt32(date.Substring(10, 2));
            return new DateTime(YY, MM, DD, hh, mm, ss).Ticks.ToString();
        }

        /// <summary>
        /// Only the header prefix is checked; the second field is returned trimmed, or empty if
        /// absent.
        /// </summary>
        public virtual string ParseVersion(string[] result)
        {
            if (result[0].StartsWith("&G*"))
            {
                return result.Length > 1 ? result[1].Trim() : string.Empty;
            }
            else return string.Empty;
        }

        public virtual string ParseName(string[] result)
        {
            if (result[0].StartsWith("&Dx") || result[0].StartsWith("&Ax"))
            {
                return result.Length > 1 ? result[1].Trim() : string.Empty;
            }
            else return string.Empty;
        }

        public virtual string ParseID(string[] result)
        {
            if (result[0].StartsWith("&DB") || result[0].StartsWith("&AB"))
            {
                return result.Length > 1 ? result[1].Trim() : string.Empty;
            }
            else return string.Empty;
        }
        public virtual MeterConfigModel ParseConfig(string[] result)
        {
            if (result[0].StartsWith("&F)"))
            {
                // A missing value field parses as 0, giving a non-US, mmol/L config; non-numeric
                // text throws.
                uint config = uint.Parse((result.Length > 1) ? result[1].Trim() : "0");
                // Bit 1 marks a US meter and bit 2 selects the unit, e.g. 6 gives US with mg/dL
                // and 2 gives US with mmol/L.
                uint us = (config >> 1) & 0x01;
                uint unit = (config >> 2) & 0x01;

                ConfigModel = new MeterConfigModel
                {
                    IsUSVersion = us == 1,
                    Unit = unit == 0 ? "mmol/L" : "mg/dL"
                };
                return ConfigModel;
            }
            // Other headers return null and leave any earlier ConfigModel in place.
            return null;
        }
        static string ParseLHFlag(string reading, bool isKetone, bool isUSVersion)
        {
            var intReading = int.Parse(reading);
            int max = isKetone ? KETONE_HI : GLUCOSE_HI;
            // Bounds are inclusive: for a US meter, glucose 39 is LO, 40 to 600 gets no flag and
            // 601 is HI; a non-integer reading throws, and ParseRecords then drops that record.
            int min = isKetone ?  KETONE_LO : isUSVersion ? GLUCOSE_US_LO : GLUCOSE_OUS_LO;
            if (intReading <= min) return "LO";
            if (intReading >= max) return "HI";
            return null;
        }
    }

    /// <summary>
    /// These bit values differ from the meter's own flag bits, which Map translates.
    /// </summary>
    [Flags]
    public enum DeviceMeasurementType
    {
        None = 0x00,
        Mark = 0x01,
        Control = 0x02,
        AfterMeal = 0x04,
        BeforeMeal = 0x08,
    }

    public interface IDeviceMeasurement
    {
        DateTime Time { get; set; }
        DeviceMeasurementType Type { get; set; }
        string Data { get; set; }
    }
}
