/*
 * Reads data from a glucose meter over one BleConnection. Each read sends a GlucoseMeter command
 * through a BleRequestor, waits for a reply carrying the expected header, checks its CRC and
 * parses it. Because the requestor serializes exchanges, concurrent reads on one instance queue
 * up. Dispose detaches the requestor from the connection but leaves the connection itself to its
 * owner.
 */
using MileTro.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace FENLAZO.Ble
{
    public class MeterData : IDisposable
    {
        static readonly ILogger logger = ILogger.Create(nameof(MeterData));
        /// <summary>
        /// Kept for the device name in the dispose log.
        /// </summary>
        private BleConnection _ble;
        private readonly BleRequestor _req;

        public MeterData(BleConnection ble)
        {
            _ble = ble;
            _req = new BleRequestor(_ble);
        }


        public void Dispose()
        {
            // A null device name logs only the prefix because of the null-conditional Trim.
            logger.Debug("Dispose meter " + _ble.Device.Name?.Trim());
            _req.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Command replies must arrive within 10 seconds, while the reading upload gets 15 minutes
        /// because its whole history comes back as the single matched reply.
        /// </summary>
        static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(10);
        static readonly TimeSpan ReadingTimeout = TimeSpan.FromMinutes(15);

        private static void ValidateFrame(byte[] data)
        {
            // Any reply that fails the CRC check is logged as hex and then thrown as
            // InvalidDataException, so no caller parses corrupted bytes.
            if (!GlucoseMeter.CRCVerification(data))
            {
                logger.Warn("CRC Check failed: " + Convert.ToHexString(data));
                throw new InvalidDataException("CRC Check failed");
            }
        }

        /// <summary> 讀取儀器序號 </summary>
        public async Task<string> ReadMeterID()
        {
            var ack = await _req.SendAndWaitAsync(GlucoseMeter.MF_METER_ID_READ, DefaultTimeout, GlucoseMeter.METER_ID_HEADER);
            ValidateFrame(ack);
            return GlucoseMeter.ParseID(ack);
        }

        /// <summary> 讀取儀器名稱 </summary>
        public async Task<string> ReadMeterName()
        {
            var ack = await _req.SendAndWaitAsync(GlucoseMeter.MF_METER_NAME_READ, DefaultTimeout, GlucoseMeter.MF_METER_NAME_READ_HEADER);
            ValidateFrame(ack);
            return GlucoseMeter.ParseName(ack);
        }

        /// <summary> 讀取儀器設定 </summary>
        public async Task<MeterConfigModel> ReadConfig()
        {
            var ack = await _req.SendAndWaitAsync(GlucoseMeter.MF_UNIT_READ, DefaultTimeout, GlucoseMeter.UNIT_READ_HEADER);
            ValidateFrame(ack);
            return GlucoseMeter.ParseConfig(ack);
        }

        /// <summary> 讀取儀器內所有量測資料 </summary>
        public async Task<List<DeviceReadingModel>> ReadReading(bool isUSVersion, int count = 0)
        {
            // The CRC check for this reply happens inside ParseReading, which also lets the same
            // check apply to data parsed from elsewhere.
            var ack = await _req.SendAndWaitAsync(GlucoseMeter.UploadLog(count), ReadingTimeout, GlucoseMeter.READING_HEADERS);
            return ParseReading(ack, isUSVersion);
        }

        /// <summary> 解析歷史資料 </summary>
        public List<DeviceReadingModel> ParseReading(byte[] data, bool isUSVersion)
        {
            ValidateFrame(data);

            var ack = GlucoseMeter.ParseData(data, isUSVersion);
            // A null result from ParseData becomes an empty list, so callers never have to handle
            // null.
            return ack ?? new List<DeviceReadingModel>();
        }
    }
}
