/*
 * Finds the meter's COM port through WMI and exchanges command and reply packets with it over a
 * serial line at 9600 baud, 8 data bits and one stop bit. The constructor picks the first working
 * port whose caption contains "Silicon". Callers must call Open before Query and Close when done.
 * Query clears stale input, writes the command, collects a reply up to a carriage return, resends
 * once if the reply is flagged as a CRC error, and hands the split prefix, content and checksum to
 * a parser the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Configuration;
using System.Threading;
using FENLAZO.PC.Core;
using GlucoseDeviceReader;
using MileTro.Models;
using System.Management;

namespace SYSAZO.Core
{
    public class Reader
    {
        /// <summary>
        /// The one port used for all I/O; the constructor sets its name and framing before any call
        /// can open it.
        /// </summary>
        private readonly SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Only its Log list is used in this class.
        /// </summary>
        private readonly MonitorCommands commandSet = new MonitorCommands();
        // Attempt to detect the COM port for USB to UART device driver
        public Reader()
        {
            try
            {
                // FirstOrDefault returns a default pair with a null Key when no caption matches,
                // so the blank check below catches an empty or failed scan.
                KeyValuePair<string, string> silabsPort = GetComPortsInfo().FirstOrDefault(kvp => kvp.Value.Contains("Silicon"));
                string comPort = silabsPort.Key;
                if (string.IsNullOrWhiteSpace(comPort))
                {
                    throw new Exception("Cannot detect Silicon Labs USB to UART device driver or related COM port.");
                }
                serialPort.PortName = comPort;
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
            }
            catch (Exception exception)
            {
                // Any failure leaves the name "ERROR" with the same framing, so construction never
                // throws and the failure shows up later when Open tries that name.
                serialPort.PortName = "ERROR";
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
            }
        }

        public List<DeviceReadingModel> Log => commandSet.Log;

        /// <summary>
        /// Asks the meter for its ID with the D set's command. A reply means the D set; silence (or a
        /// port that can't be opened) gives null, and ProtocalManager then picks the A set.
        /// </summary>
        public string InterrogateMonitorToDetermineProtocal()
        {
            return Interrogate(() => Query(commandSet.GetMeterID, commandSet.ParseID));
        }

        /// <summary>
        /// The meter ID, with the command set ProtocalManager chose; null when there is no answer.
        /// </summary>
        public string InterrogateMonitorForID()
        {
            var protocal = ProtocalManager.GetInstance();
            return Interrogate(() => Query(protocal.GetMeterID.ToArray(), commandSet.ParseID));
        }

        /// <summary>
        /// Reads the meter's ID, name, config (US or not, for the LO flags) and records into the
        /// DeviceModel to upload. Null when the meter doesn't answer, or on a bad CRC, so callers retry.
        /// </summary>
        public DeviceModel InterrogateMonitor()
        {
            var protocal = ProtocalManager.GetInstance();
            return Interrogate(() =>
            {
                var id = Query(protocal.GetMeterID.ToArray(), commandSet.ParseID);
                if (string.IsNullOrEmpty(id))
                {
                    return null;
                }
                var name = Query(protocal.GetMeterName.ToArray(), commandSet.ParseName);
                Query(protocal.GetConfig.ToArray(), commandSet.ParseConfig);
                var header = Query(protocal.UploadRecords.ToArray(), commandSet.ParseRecords);
                if (header == null)
                {
                    return null;
                }
                return new DeviceModel
                {
                    CustomKey = id,
                    Name = name,
                    DeviceReadings = Log ?? new List<DeviceReadingModel>()
                };
            });
        }

        /// <summary>
        /// Opens the port, runs the queries and closes it again. Any failure (no port, a second CRC
        /// error, a bad reply) gives default(T).
        /// </summary>
        private T Interrogate<T>(Func<T> queries)
        {
            try
            {
                Open();
                return queries();
            }
            catch (Exception)
            {
                return default(T);
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// Send request to device and receive response.
        /// </summary>
        /// <typeparam name="T">Type of object expected to be returned</typeparam>
        /// <param name="command">Byte array with request command</param>
        /// <param name="process">Function to process deserialized object from device</param>
        /// <param name="retryOnCrcError">Flag to control whether should retry once if command sent to device has CRC error</param>
        public T Query<T>(byte[] command, Func<string[], T> process, bool retryOnCrcError = true)
        {
            // Drops bytes left from an earlier exchange, so the reply read next belongs to this
            // command.
            Clear();
            serialPort.Write(command, 0, command.Length);

            string result = ReadPacket();

            // No reply within the wait gives default(T), for example null for a reference type.
            if (string.IsNullOrWhiteSpace(result))
            {
                return default(T);
            }

            // A reply starting with "&z" marks a CRC error; the single retry passes false, so a
            // second such reply throws instead of looping.
            if (result.StartsWith("&z"))
            {
                if (retryOnCrcError)
                {
                    return Query(command, process, false);
                }
                throw new Exception("CRC error in command sent to device.");
            }

            if (process == null)
            {
                return default(T);
            }

            // A reply without a space before the delimiter cannot be split and counts as no reply.
            if (result.IndexOf(' ') < 0 || result.IndexOf('\u0006') < result.IndexOf(' '))
            {
                return default(T);
            }

            // The parser receives exactly three strings: prefix, content and checksum.
            return process(ParseComponents(result));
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
                // Waits two seconds after a fresh open before returning, so the first Query does
                // not start at once; an already open port returns immediately.
                Thread.Sleep(2000);
            }
            return serialPort.IsOpen;
        }

        public void Close()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Each round sleeps half a second and then takes whatever is buffered; until a carriage
        /// return arrives it recurses and appends the next chunk, so a reply that arrives in three
        /// chunks takes at least 1.5 s. An empty round ends the recursion and returns what was
        /// gathered so far without the carriage return.
        /// </summary>
        private string ReadPacket()
        {
            // Wait for 1/2 seconds to allow device to respond to query
            Thread.Sleep(500);

            if (serialPort.BytesToRead <= 0)
            {
                return string.Empty;
            }

            var data = serialPort.ReadExisting();

            if (string.IsNullOrWhiteSpace(data))
            {
                return string.Empty;
            }

            if (data.IndexOf('\r') < 0)
            {
                return data + ReadPacket();
            }

            return data;
        }

        private string[] ParseComponents(string search)
        {
            var firstSpace = search.IndexOf(" ");
            var prefix = search.Substring(0, firstSpace).Trim();
            // Ordinal: a culture-sensitive IndexOf of this control character gives 0 under ICU.
            var delimiter = search.IndexOf('\u0006');
            var content = search.Substring(firstSpace, delimiter - firstSpace).Trim();
            var checksum = search.Substring(delimiter).Trim();

            return new[] { prefix, content, checksum };
        }

        /// <summary>
        /// A new instance on each access; it impersonates the caller and enables privileges for the
        /// WMI connection.
        /// </summary>
        public static ConnectionOptions ProcessConnectionOptions => new ConnectionOptions
        {
            Impersonation = ImpersonationLevel.Impersonate,
            Authentication = AuthenticationLevel.Default,
            EnablePrivileges = true
        };

        /// <summary>
        /// Targets the local machine's root\CIMV2 namespace.
        /// </summary>
        public static ManagementScope ConnectionScope => new ManagementScope
        {
            Path = new ManagementPath(@"\\" + Environment.MachineName + @"\root\CIMV2"),
            Options = ProcessConnectionOptions
        };

        /// <summary>
        /// Uses WMI to return a list of all port names and descriptions (similar to Device Manager)
        /// </summary>
        public static List<KeyValuePair<string, string>> GetComPortsInfo()
        {
            var result = new List<KeyValuePair<string, string>>();

            // A port named in the meterPort setting (e.g. a pseudo-terminal, where WMI finds nothing)
            // is taken as the meter's Silicon Labs port.
            var meterPort = ConfigurationManager.AppSettings["meterPort"];
            if (!string.IsNullOrEmpty(meterPort))
            {
                result.Add(new KeyValuePair<string, string>(meterPort, "Silicon Labs port from the meterPort setting"));
                return result;
            }

            try
            {
                var scope = ConnectionScope;

                scope.Connect();

                // ConfigManagerErrorCode 0 limits the scan to devices that report no problem.
                var query = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");

                using (var searcher = new ManagementObjectSearcher(scope, query))
                using (var results = searcher.Get())
                {
                    // A caption such as "USB Serial Device (COM3)" yields the key "COM3" and the
                    // full caption as its value. LastIndexOf uses the last "(COM", so earlier
                    // parentheses in a caption do not matter. Captions without "(COM" are skipped.
                    result.AddRange(results
                        .Cast<ManagementBaseObject>()
                        .Select(ReadCaption)
                        .Where(captionObj => captionObj != null)
                        .Select(captionObj => captionObj.ToString())
                        .Select(caption => new { caption, index = caption.LastIndexOf("(COM") })
                        .Where(d => d.index >= 0)
                        .Select(
                            d =>
                                new KeyValuePair<string, string>(
                                    d.caption.Substring(d.index)
                                        .Replace("(", string.Empty)
                                        .Replace(")", string.Empty), d.caption)));
                }
            }
            catch (Exception ex)
            {
                // Any WMI failure yields an empty list, which the constructor treats as no device
                // found.
                result = new List<KeyValuePair<string, string>>();
            }
            return result;
        }

        private static object ReadCaption(ManagementBaseObject obj)
        {
            using (obj)
            {
                return obj?["Caption"];
            }
        }

    }
}
