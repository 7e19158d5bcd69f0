/*
 * Builds the text command frames sent to a meter over BLE and parses its text replies into
 * readings, an ID, a name and a configuration. Each outgoing frame is a header, the 0x06
 * character, the decimal CRC-16 of the header and a carriage return. ToMeter builds these frames
 * when the class initializes, and UploadLog builds them on demand. Replies use the same layout, so
 * CRCVerification checks the checksum and the parsers slice out the text between the header and
 * the first 0x06. Reading replies split records on 0x1E and fields on spaces, and ParseMark turns
 * each record's mark number into a measurement type.
 */
using MileTro.Models;
using Plugin.BLE.Abstractions.Contracts;
using System;
using System.Collections.Generic;
using System.Text;

namespace FENLAZO.Ble
{
    public static class GlucoseMeter
    {
        private static readonly ILogger logger = ILogger.Create("GlucoseMeter");

        public static readonly Guid ServiceId = Guid.Parse("11223344-5566-7788-99AA-BBCCDDEEFF00");

        public static readonly Guid ServiceId1 = Guid.Parse("00000000-0000-0000-0000-000000001808");

        public static readonly string CharacteristicsId = "4A5B";

        public static readonly string METER_ID_HEADER = "&DB ";

        public static readonly string PWROFF_HEADER = "&DH ";

        public static readonly string MF_METER_NAME_READ_HEADER = "&Dx ";

        public static readonly string UPLOAD_LOG_HEADER = "&DZ ";

        public static readonly string UPLOAD_LOG_HEADER2 = "&GZ ";

        public static readonly string RESET = "&DJ ";

        public static readonly byte[] MF_HAND = new byte[] { 0x26, 0x46, 0x31, 0x20, 0x31, 0x20, 0x06, 0x34, 0x34, 0x31, 0x38, 0x31, 0x0d };

        /// <summary>
        /// Static readonly fields initialize in text order, so each header string must stay
        /// declared above the frame built from it; if a header is moved below its frame, ToMeter
        /// gets null and throws.
        /// </summary>
        public static readonly byte[] MF_METER_ID_READ = ToMeter(METER_ID_HEADER);

        public static readonly byte[] MF_METER_NAME_READ = ToMeter(MF_METER_NAME_READ_HEADER);

        public static readonly byte[] MF_PWROFF = ToMeter(PWROFF_HEADER);

        /// <summary>
        /// The older log request carries a 0 argument, so the CRC covers both the header and the
        /// trailing "0 ".
        /// </summary>
        public static readonly byte[] MF_UPLOAD_LOG = ToMeter(UPLOAD_LOG_HEADER + "0 ");

        public static readonly byte[] MF_UPLOAD_LOG2 = ToMeter(UPLOAD_LOG_HEADER2);

        public static readonly byte[] MF_UPLOAD_LOG_NOCRC = Encoding.UTF8.GetBytes(UPLOAD_LOG_HEADER + "\u0006368\r");

        public static readonly byte[] MF_RESET = ToMeter(RESET);

        private static byte[] ToMeter(string target)
        {
            // Only the header text is checksummed; the 0x06 separator and the carriage return stay
            // outside it, which matches what CRCVerification recomputes on replies.
            var data = target + "\u0006" + ModRTU_CRC(target) + "\r";
            return Encoding.UTF8.GetBytes(data);
        }

        private static DeviceMeasurementType ParseMark(string mark)
        {
            // Bits are tested in order and the first match wins: mark 3 has bits 0 and 1 set and
            // yields AfterMeal, mark 2 yields BeforeMeal, and mark 8 hits the mask 12 and yields
            // MarkControl. A non-numeric mark makes uint.Parse throw.
            var result = uint.Parse(mark);
            if ((result & 0x00000001) != 0)
            {
                return DeviceMeasurementType.AfterMeal;
            }
            if ((result & 0x00000002) != 0)
            {
                return DeviceMeasurementType.BeforeMeal;
            }
            if ((result & 12) != 0)
            {
                return DeviceMeasurementType.MarkControl;
            }
            if ((result & 0x00000004) != 0)
            {
                return DeviceMeasurementType.Mark;
            }
            return DeviceMeasurementType.None;
        }

        private static string ModRTU_CRC(string text) => ModRTU_CRC(text.ToCharArray(), null);

        private static string ModRTU_CRC(byte[] buf, int? slen = null)
        {
            // Uses the same algorithm as the char overload below on raw bytes; slen limits how
            // many leading bytes are covered.
            ushort crc = 0xffff;
            int length = slen ?? buf.Length;
            for (int n = 0; n < length; n++)
            {
                crc ^= buf[n];
                for (int i = 8; i != 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                        crc >>= 1;
                }
            }
            return crc.ToString().Trim();
        }

        private static string ModRTU_CRC(char[] buf, int? slen = null)
        {
            // This is CRC-16 in the Modbus RTU form: it starts at 0xFFFF, XORs each char code into
            // the register, then shifts right eight times, XORing 0xA001 whenever the bit shifted
            // out was 1.
            ushort crc = 0xffff;
            int length = slen ?? buf.Length;
            for (int n = 0; n < length; n++)
            {
                crc ^= buf[n];
                for (int i = 8; i != 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                        crc >>= 1;
                }
            }
            // The result is formatted in decimal, not hex, so a CRC of 0x1234 travels as the text
            // 4660.
            return crc.ToString().Trim();
        }

        public static bool CRCVerification(byte[] data)
        {
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            // A valid reply has exactly one 0x06. Trimming the part after it drops the trailing
            // carriage return before that part is compared with the CRC recomputed over the text
            // before it.
            var tmp = target.Split('\u0006');
            if (tmp.Length != 2)
            {
                return false;
            }
            var preCrc = ModRTU_CRC(tmp[0]);
            return preCrc.Equals(tmp[1].Trim()) ? true : false;
        }

        public static List<DeviceReadingModel>? ParseData(byte[] data)
        {
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            var match = UPLOAD_LOG_HEADER;
            // Only the older "&DZ " reply is handled; any other prefix returns null.
            if (!target.StartsWith(match, StringComparison.Ordinal))
            {
                return null;
            }
            var result = new List<DeviceReadingModel>();
            target = target[match.Length..];
            // A "y" right after the header yields an empty list rather than null.
            if (target.StartsWith("y", StringComparison.Ordinal))
            {
                return result;
            }
            // The first token is the record count and is only logged; a space must follow it for
            // the slice to work.
            var total = target[..target.IndexOf(' ')];
            logger.Info($"total count: {total}");
            target = target[(total.Length + 1)..].TrimStart();
            // Everything from the 0x06 checksum separator onward is cut off, leaving only records
            // separated by 0x1E.
            target = target[..target.IndexOf('\u0006')].TrimEnd();
            foreach (var row in target.Split('\u001E'))
            {
                var model = ParseRowData(row);
                // Rows that fail to parse are dropped, and so are rows typed as Mark or
                // MarkControl. The type is compared by enum name because the model stores it as
                // text.
                if (model is not null && model.Type.Name != DeviceMeasurementType.MarkControl.ToString() && model.Type.Name != DeviceMeasurementType.Mark.ToString())
                {
                    result.Add(model);
                }
            }
            return result;
        }

        private static DeviceReadingModel? ParseRowData(string data)
        {
            // A row is a date, a reading and a mark separated by single spaces; fewer than three
            // tokens gives null and extra tokens are ignored. The date must match MMddyyHHmm in
            // the invariant culture, or ParseExact throws.
            var tmp = data.Split(' ');
            if (tmp.Length < 3)
            {
                return null;
            }

            var date = tmp[0];
            var reading = tmp[1];
            var mark = tmp[2];
            var type = ParseMark(mark);
            return new DeviceReadingModel
            {
                Active = true,
                CreatedDate = DateTime.UtcNow,
                Reading = reading,
                ReadingDate = DateTime.ParseExact(date, "MMddyyHHmm", System.Globalization.CultureInfo.InvariantCulture),
                Type = new DeviceReadingTypeModel
                {
                    Name = type.ToString(),
                    Value = mark
                }
            };
        }

        public static string ParseID(byte[] data)
        {
            var match = METER_ID_HEADER;
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            if (!target.StartsWith(match, StringComparison.Ordinal))
            {
                return string.Empty;
            }
            var index = target.IndexOf('\u0006');
            // If 0x06 is missing (index -1) or sits right after the header, the result is an empty
            // string; otherwise the ID is the trimmed text in between.
            if (index <= match.Length)
            {
                return string.Empty;
            }
            var meterID = target[match.Length..index];
            meterID = meterID.Trim();
            logger.Info($"meter id: {meterID}");
            return meterID;
        }

        public static string ParseName(byte[] data)
        {
            var match = MF_METER_NAME_READ_HEADER;
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            if (!target.StartsWith(match, StringComparison.Ordinal))
            {
                return string.Empty;
            }
            // The name is sliced the same way as in ParseID, keyed to the name-read header.
            var index = target.IndexOf('\u0006');
            if (index <= match.Length)
            {
                return string.Empty;
            }
            var meterName = target[match.Length..index];
            meterName = meterName.Trim();
            logger.Info($"meter name: {meterName}");
            return meterName;
        }

        #region Config and readings
        public static readonly string UNIT_READ_HEADER = "&F) ";

        public static readonly byte[] MF_UNIT_READ = ToMeter(UNIT_READ_HEADER);

        /// <summary>Replies that carry readings: the older "&DZ" and the fuller "&GZ".</summary>
        public static readonly string[] READING_HEADERS = { UPLOAD_LOG_HEADER, UPLOAD_LOG_HEADER2 };

        /// <summary>
        /// These limits set the LO/HI flags and are compared with the raw integer reading. A US
        /// meter flags glucose at 39 or below, other meters flag it at 9 or below, and any glucose
        /// at 601 or above is HI.
        /// </summary>
        private const int GLUCOSE_US_LO = 39;
        private const int GLUCOSE_OUS_LO = 9;
        private const int GLUCOSE_HI = 601;
        /// <summary>
        /// Ketone limits apply to the raw value before it is divided by 10, so 81 means 8.1.
        /// </summary>
        private const int KETONE_LO = 0;
        private const int KETONE_HI = 81;

        /// <summary>Asks for the last <paramref name="count"/> readings, or all of them for 0.</summary>
        public static byte[] UploadLog(int count) => count > 0 ? ToMeter($"{UPLOAD_LOG_HEADER2.TrimEnd()}{count} ") : MF_UPLOAD_LOG2;

        public static bool IsMatch(byte[] data, byte[][] headers)
        {
            // Returns true when data starts with the bytes of any header; data shorter than a
            // header cannot match it, and an empty header array gives false.
            return headers.Any(h => data.Length >= h.Length && data.AsSpan(0, h.Length).SequenceEqual(h));
        }

        /// <summary>"&F) config": bit 1 the US version, bit 2 the unit (1: mg/dL).</summary>
        public static MeterConfigModel? ParseConfig(byte[] data)
        {
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            if (!target.StartsWith(UNIT_READ_HEADER, StringComparison.Ordinal))
            {
                return null;
            }
            var value = target[UNIT_READ_HEADER.Length..target.IndexOf('\u0006')].Trim();
            // An empty value counts as 0, which gives a non-US meter in mmol/L; config 6 (binary
            // 110) sets bits 1 and 2 and gives a US meter in mg/dL.
            uint config = uint.Parse(value.Length > 0 ? value : "0");
            var result = new MeterConfigModel
            {
                IsUSVersion = ((config >> 1) & 0x01) == 1,
                Unit = ((config >> 2) & 0x01) == 0 ? "mmol/L" : "mg/dL"
            };
            logger.Info($"meter config: {result}");
            return result;
        }

        /// <summary>
        /// Readings of a "&DZ" or "&GZ" reply. "&GZ" rows are "MMddyyHHmm reading mark s current";
        /// bit 12 of current marks a ketone reading (value/10), and LO/HI flags come from the limits.
        /// </summary>
        public static List<DeviceReadingModel>? ParseData(byte[] data, bool isUSVersion)
        {
            var target = Encoding.UTF8.GetString(data, 0, data.Length);
            if (!target.StartsWith(UPLOAD_LOG_HEADER2, StringComparison.Ordinal))
            {
                // Any reply other than "&GZ " goes to the older parser, which returns null unless
                // the reply starts with "&DZ ".
                return ParseData(data);
            }
            var result = new List<DeviceReadingModel>();
            // Empty records are dropped. The first record holds the count, so Skip(1) below passes
            // over it and the final log line reports it.
            var records = target[UPLOAD_LOG_HEADER2.Length..target.IndexOf('\u0006')].Split('\u001E', StringSplitOptions.RemoveEmptyEntries);
            foreach (var row in records.Skip(1))
            {
                var i = row.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (i.Length < 3) continue;
                var type = ParseMark(i[2]);
                if (type == DeviceMeasurementType.Mark || type == DeviceMeasurementType.MarkControl) continue;
                // A fifth field of 4096 has bit 12 set and marks a ketone reading; rows with only
                // three or four fields count as glucose.
                bool isKetone = i.Length >= 5 && ((uint.Parse(i[4]) >> 12) & 0x01) != 0;
                var reading = i[1];
                int value = int.Parse(reading);
                int max = isKetone ? KETONE_HI : GLUCOSE_HI;
                // Tracing the values: a ketone value of 15 is stored as 1.5 with no flag, while a
                // US glucose value of 39 gets LO and 650 gets HI.
                int min = isKetone ? KETONE_LO : isUSVersion ? GLUCOSE_US_LO : GLUCOSE_OUS_LO;
                result.Add(new DeviceReadingModel
                {
                    Active = true,
                    CreatedDate = DateTime.UtcNow,
                    Reading = isKetone ? (value / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture) : reading,
                    IsKetone = isKetone,
                    LHFlag = value <= min ? "LO" : value >= max ? "HI" : null,
                    ReadingDate = DateTime.ParseExact(i[0], "MMddyyHHmm", System.Globalization.CultureInfo.InvariantCulture),
                    Type = new DeviceReadingTypeModel { Name = type.ToString(), Value = i[2] }
                });
            }
            logger.Info($"readings: {result.Count} of {records.FirstOrDefault()}");
            return result;
        }
        #endregion

        public delegate void BleDeviceDisconnectedDelegate(IDevice device);

        public delegate void BleDeviceDiscoveredDelegate(List<IDevice> devices);

        public delegate void BleDataReceivedDelegate(byte[] data);

        public delegate void BleAutoTransmissionSuccessedDelegate();

        /// <summary>
        /// The values line up with the bits ParseMark tests: 1 and 2 are single bits, and
        /// MarkControl's 12 is bits 2 and 3 together.
        /// </summary>
        public enum DeviceMeasurementType
        {
            None = 0,
            AfterMeal = 1,
            BeforeMeal = 2,
            Mark = 4,
            MarkControl = 12
        }
    }
}
