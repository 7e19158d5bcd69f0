/*
 * Chooses which of two command sets the attached meter uses, and builds the byte sequence for each
 * meter command in that set. DetermineProtocal asks the Reader to interrogate the meter. It picks
 * set A when the reply is null or empty and set D otherwise, then calls SetProtocal, which fills
 * the eight public byte lists. One shared instance from GetInstance holds the choice, so
 * DetermineProtocal should run before the lists are read; they stay null until SetProtocal first
 * runs.
 */
using GlucoseDeviceReader;
using SYSAZO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FENLAZO.PC.Core
{
    public class ProtocalManager
    {
        private enum Protocals
        {
            D,
            A
        }

        #region Commands

        MonitorCommands commandSet = new MonitorCommands();
        private static ProtocalManager _instance;
        /// <summary>
        /// Starts as D, the enum's zero value, so calling SetProtocal before DetermineProtocal
        /// builds the D set.
        /// </summary>
        private Protocals Protocal;

        /// <summary>
        /// These lists are public and writable. Each SetProtocal call replaces them with new lists,
        /// so a caller holding an earlier list keeps the old bytes.
        /// </summary>
        public List<byte> UploadRecords;
        public List<byte> GetMeterID;
        public List<byte> GetDateTime;
        public List<byte> GetMeterName;
        public List<byte> PowerOff;
        public List<byte> GetVersion;
        public List<byte> Reset;
        public List<byte> GetConfig;

        public static ProtocalManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ProtocalManager();
            }
            return _instance;
        }

        /// <summary>
        /// Always returns true. The work is synchronous, and awaiting the already completed task
        /// adds no delay.
        /// </summary>
        public async Task<bool> DetermineProtocal(Reader reader)
        {
            var results = reader.InterrogateMonitorToDetermineProtocal();
            // A null or empty reply selects A; any non-empty reply selects D, whatever its
            // content.
            Protocal = string.IsNullOrEmpty(results) ? Protocals.A : Protocals.D;
            SetProtocal();

            await Task.CompletedTask;
            return true;
        }

        public void SetProtocal()
        {
            // Each branch converts command strings to bytes with
            // GlucoseDeviceReader.Message.ToMeter, then copies each array into its list.
            switch (Protocal)
            {
                case Protocals.D:
                    {
                        byte[] uploadRecords = GlucoseDeviceReader.Message.ToMeter("&GZ10 ");
                        byte[] getMeterID = GlucoseDeviceReader.Message.ToMeter("&DB ");
                        byte[] getDateTime = GlucoseDeviceReader.Message.ToMeter("&Dj ");
                        byte[] getMeterName = GlucoseDeviceReader.Message.ToMeter("&Dx ");
                        byte[] powerOff = GlucoseDeviceReader.Message.ToMeter("&DH ");
                        byte[] getVersion = GlucoseDeviceReader.Message.ToMeter("&G* ");
                        byte[] reset = GlucoseDeviceReader.Message.ToMeter("&GJ ");
                        byte[] getConfig = GlucoseDeviceReader.Message.ToMeter("&F) ");

                        UploadRecords = uploadRecords.ToList();
                        GetMeterID = getMeterID.ToList();
                        GetDateTime = getDateTime.ToList();
                        GetMeterName = getMeterName.ToList();
                        PowerOff = powerOff.ToList();
                        GetVersion = getVersion.ToList();
                        Reset = reset.ToList();
                        GetConfig = getConfig.ToList();

                        break;
                    }

                case Protocals.A:
                    {
                        byte[] uploadRecords = GlucoseDeviceReader.Message.ToMeter("&AZ ");
                        byte[] getMeterID = GlucoseDeviceReader.Message.ToMeter("&AB ");
                        byte[] getDateTime = GlucoseDeviceReader.Message.ToMeter("&Aj ");
                        byte[] getMeterName = GlucoseDeviceReader.Message.ToMeter("&Ax ");
                        byte[] powerOff = GlucoseDeviceReader.Message.ToMeter("&AH ");
                        // The last three commands use identical strings in both sets; only the
                        // first five differ between A and D.
                        byte[] getVersion = GlucoseDeviceReader.Message.ToMeter("&G* ");
                        byte[] reset = GlucoseDeviceReader.Message.ToMeter("&GJ ");
                        byte[] getConfig = GlucoseDeviceReader.Message.ToMeter("&F) ");

                        UploadRecords = uploadRecords.ToList();
                        GetMeterID = getMeterID.ToList();
                        GetDateTime = getDateTime.ToList();
                        GetMeterName = getMeterName.ToList();
                        PowerOff = powerOff.ToList();
                        GetVersion = getVersion.ToList();
                        Reset = reset.ToList();
                        GetConfig = getConfig.ToList();

                        break;
                    }
            }

        }

        #endregion
    }
}
