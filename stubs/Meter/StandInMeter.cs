/*
 * Stand-in for the glucose meter on its Silicon Labs CP210x USB-UART cable, the device the desktop
 * meter-sync program reads (protocol: SYSAZO's Reader and 011's parsers). It opens a pseudo-terminal on this
 * machine (Linux); PortName is the terminal a reader opens as its serial port (the program's
 * meterPort setting). It answers from its own stored readings: ID, name, version, config, date, the
 * &GZ (D set) and &AZ (A set) record sets, and &z when a request's CRC is wrong or CrcErrors asks for
 * it. As an A-set meter it stays silent to D-set commands, which is how a reader tells the sets apart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandIn.Meter
{
    public class StandInMeter : IDisposable
    {
        public class Reading
        {
            public DateTime At;
            public int Value;   // raw: mg/dL, or ketone x10
            public int Flags;   // &GZ flags: 1 after meal, 2 before meal, 4 mark, 8 control
            public bool Ketone;
        }

        public bool ASet;
        public string Id = "8123456789", Name = "STANDIN-METER", Version = "1.02", Config = "6", Date = "240314073000";
        public List<Reading> Readings = new List<Reading>
        {
            new Reading { At = new DateTime(2024, 3, 14, 7, 30, 0), Value = 105, Flags = 2 },
            new Reading { At = new DateTime(2024, 3, 14, 12, 15, 0), Value = 650, Flags = 1 },
            new Reading { At = new DateTime(2024, 3, 14, 19, 0, 0), Value = 12, Ketone = true },
        };
        /// <summary>How many of the next requests get the &amp;z (CRC error) reply.</summary>
        public int CrcErrors;
        /// <summary>The commands received, e.g. "&amp;DB ".</summary>
        public readonly List<string> Requests = new List<string>();
        public string PortName { get; }

        private readonly int master, slave;
        private volatile bool disposed;

        public StandInMeter()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new InvalidOperationException("no pseudo-terminal");
            var name = new byte[128];
            ptsname_r(master, name, (IntPtr)name.Length);
            PortName = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
            // Raw line, and one end held open so the terminal stays up between the reader's opens.
            var termios = new byte[256];
            tcgetattr(master, termios);
            cfmakeraw(termios);
            tcsetattr(master, 0, termios);
            slave = open(PortName, O_RDWR | O_NOCTTY);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            var line = new StringBuilder();
            var buffer = new byte[256];
            var fds = new int[2];
            while (!disposed)
            {
                fds[0] = master; fds[1] = POLLIN;
                if (poll(fds, (IntPtr)1, 100) <= 0) continue;
                var n = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (n <= 0) { Thread.Sleep(20); continue; }
                foreach (var c in Encoding.ASCII.GetString(buffer, 0, n))
                {
                    line.Append(c);
                    if (c != '\r') continue;
                    var reply = Answer(line.ToString());
                    line.Clear();
                    if (reply == null) continue;
                    var bytes = Encoding.ASCII.GetBytes(Frame(reply));
                    write(master, bytes, (IntPtr)bytes.Length);
                }
            }
        }

        /// <summary>The reply's text (before 0x06) to one request "CMD" 0x06 CRC \r, or null for silence.</summary>
        private string Answer(string request)
        {
            var ack = request.IndexOf('\u0006');
            var command = ack < 0 ? request : request.Substring(0, ack);
            lock (Requests) Requests.Add(command);
            if (ack < 0 || request.Substring(ack + 1).TrimEnd('\r') != Crc(command) || (CrcErrors > 0 && CrcErrors-- > 0)) return "&z";
            var set = ASet ? 'A' : 'D';
            switch (command)
            {
                case "&G* ": return "&G* " + Version;
                case "&F) ": return "&F) " + Config;
                case "&GZ ":
                case "&GZ10 ": return ASet ? null : "&GZ " + Records(r => string.Format(CultureInfo.InvariantCulture, "{0:MMddyyHHmm} {1} {2} 0{3}", r.At, r.Value, r.Flags, r.Ketone ? " 4096" : ""));
                case "&AZ ": return ASet ? "&AZ " + Records(r => string.Format(CultureInfo.InvariantCulture, "{0:MM dd yy HH mm} {1} {2}", r.At, r.Value, r.Ketone ? 1 : 0)) : null;
            }
            if (command.Length != 4 || command[0] != '&' || command[1] != set) return null;
            switch (command[2])
            {
                case 'B': return command + Id;
                case 'x': return command + Name;
                case 'j': return command + Date;
                default: return null;
            }
        }

        /// <summary>Header (the record count), then each record, separated by 0x1E.</summary>
        private string Records(Func<Reading, string> format)
        {
            return string.Join("\u001E", new[] { Readings.Count.ToString() }.Concat(Readings.Select(format)));
        }

        public static string Frame(string text) => text + "\u0006" + Crc(text) + "\r";

        /// <summary>CRC-16/MODBUS of the text's characters, in decimal.</summary>
        public static string Crc(string text)
        {
            ushort crc = 0xFFFF;
            foreach (var c in text)
            {
                crc ^= c;
                for (var bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc.ToString(CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            disposed = true;
            Thread.Sleep(150);
            close(slave);
            close(master);
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int poll(int[] fds, IntPtr count, int timeout);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);
    }
}
