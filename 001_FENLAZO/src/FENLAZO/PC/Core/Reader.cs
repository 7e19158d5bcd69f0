/*
 * Finds the serial port whose Windows device caption contains "Silicon" and sets it up at 9600
 * baud, 8 data bits, one stop bit and no handshake. The port must be opened with Open before any
 * Query. Query clears stale input, writes the command bytes and gathers the reply with ReadPacket
 * until a carriage return arrives. It then splits the reply into command, status and body for the
 * caller's delegate. Log passes through the list held by the MonitorCommands instance.
 */
using MileTro.Models;
using GlucoseDeviceReader;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;

namespace FENLAZO.PC.Core
{
    public class Reader
    {
        readonly SerialPort serialPort = new SerialPort();
        private readonly MonitorCommands commandSet = new MonitorCommands();
        public List<DeviceReadingModel> Log => commandSet.Log;

        public Reader()
        {
            try
            {
                // Keys come from GetComPortsInfo as names like "COM3", and the first caption
                // containing "Silicon" wins; with no match, Key is null and the throw below fires.
                var portNameText = GetComPortsInfo().FirstOrDefault(kvp => kvp.Value.Contains("Silicon")).Key;
                if (string.IsNullOrWhiteSpace(portNameText)) throw new Exception("Cannot detect Silicon Labs USB to UART device driver or related COM port.");
                serialPort.PortName = portNameText;
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
            }
            catch (Exception)
            {
                // On any failure the same settings are kept, but the port name is set to "ERROR".
                serialPort.PortName = "ERROR";
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
            }
        }

        /// <summary>
        /// Returns default(T) when no reply arrives or when process is null.
        /// </summary>
        public T Query<T>(byte[] command, Func<string[], T> process, bool retryOnCrcError = true)
        {
            // Discards leftover bytes so an earlier reply is not read as this one.
            Clear();
            serialPort.Write(command, 0, command.Length);
            var resp = ReadPacket();

            if (string.IsNullOrWhiteSpace(resp))
            {
                return default(T);
            }
            // A reply starting with "&z" is treated as a CRC error: the command is re-sent once,
            // and a second such reply throws.
            if (resp.StartsWith("&z"))
            {
                if (retryOnCrcError) return Query(command, process, false);
                throw new Exception("CRC error in command sent to device.");
            }
            return process == null ? default(T) : process(ParseComponents(resp));
        }

        public void Clear()
        {
            if (serialPort.BytesToRead > 0)
            {
                serialPort.ReadExisting();
            } 
        }

        public bool Open()
        {
            if (!serialPort.IsOpen)
            {
                serialPort.Open();
                // Waits two seconds after opening before reporting whether the port is open.
                System.Threading.Thread.Sleep(2000);
            }
            return serialPort.IsOpen;
        }

        public void Close()
        {
            if (serialPort.IsOpen) serialPort.Close();
        }

        /// <summary>
        /// Each call waits 500 ms and reads what has arrived, recursing until the text holds '\r';
        /// an empty read ends the chain, so a reply cut off without '\r' is still returned.
        /// </summary>
        private string ReadPacket()
        {
            System.Threading.Thread.Sleep(500);
            if (serialPort.BytesToRead <= 0) return string.Empty;
            var tempStr = serialPort.ReadExisting();
            if (string.IsNullOrWhiteSpace(tempStr)) return string.Empty;
            return (tempStr.IndexOf('\r') >= 0) ? tempStr : tempStr + ReadPacket();
        }

        /// <summary>
        /// Example: "AB 12\x06data\r" gives cmd "AB" and status "12", and body "\x06data". Trim
        /// drops the '\r' but keeps the 0x06, which is not whitespace. With no space, the whole
        /// reply becomes cmd.
        /// </summary>
        private string[] ParseComponents(string search)
        {
            var cmdEndIndex = search.IndexOf(" ");
            if (cmdEndIndex < 0) cmdEndIndex = search.Length;
            var cmd = search.Substring(0, cmdEndIndex).Trim();
            var statusStart = search.IndexOf('\x06', cmdEndIndex);
            if (statusStart < 0) statusStart = search.Length;
            var status = search.Substring(cmdEndIndex, statusStart - cmdEndIndex).Trim();
            var body = search.Substring(statusStart).Trim();
            return new string[] { cmd, status, body };
        }

        public static ConnectionOptions ProcessConnectionOptions => new ConnectionOptions
        {
            Impersonation = ImpersonationLevel.Impersonate,
            Authentication = AuthenticationLevel.Default,
            EnablePrivileges = true
        };

        public static ManagementScope ConnectionScope =>
            new ManagementScope
            {
                Path = new ManagementPath(@"\\" + Environment.MachineName + @"\root\CIMV2"),
                Options = ProcessConnectionOptions
            };

        public static List<KeyValuePair<string, string>> GetComPortsInfo()
        {
            List<KeyValuePair<string, string>> comPortInfo = new List<KeyValuePair<string, string>>();
            try
            {
                var connectionScope = ConnectionScope;
                connectionScope.Connect();
                var objectQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
                using (var comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery))
                using (var results = comPortSearcher.Get())
                {
                    // Keeps only captions containing "(COM" and takes the text from its last
                    // match, without parentheses, as the key. For example, "USB Device (COM3)"
                    // gives key "COM3".
                    comPortInfo.AddRange(results.Cast<ManagementBaseObject>()
                        .Select(ReadCaption)
                        .Where(captionObj => captionObj != null)
                        .Select(captionObj => captionObj.ToString())
                        .Select(caption => new { caption, index = caption.LastIndexOf("(COM") })
                        .Where(d => d.index >= 0)
                        .Select(d => new KeyValuePair<string, string>(d.caption.Substring(d.index).Replace("(", string.Empty).Replace(")", string.Empty), d.caption)));
                }
            }
            catch (Exception)
            {
                // Any WMI failure yields an empty list rather than an exception.
                comPortInfo = new List<KeyValuePair<string, string>>();
            }
            return comPortInfo;
        }

        private static object ReadCaption(ManagementBaseObject obj)
        {
            // Disposes each WMI object once its Caption has been read.
            using (obj)
            {
                return obj?["Caption"];
            }
        }
    }
}
