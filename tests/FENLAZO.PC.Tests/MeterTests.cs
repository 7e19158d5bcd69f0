/*
 * Runs the desktop program's Reader, ProtocalManager and MonitorCommands against the StandInMeter
 * class from StandIn.Meter, an object with a port name, command-set and CRC-error switches, and a
 * log of requests. Each test points the meterPort setting at the meter's port and awaits
 * ProtocalManager's choice of command set. It then checks the commands the meter received and the
 * DeviceModel parsed from its replies. ProtocalManager is a singleton, so each test sets the port
 * and chooses again. Each meter is disposed by its using statement.
 */
using System.Threading.Tasks;
using FENLAZO.PC.Core;
using GlucoseDeviceReader;
using StandIn.Meter;
using SYSAZO.Core;
using Xunit;

namespace FENLAZO.PC.Tests
{
    /// <summary>The program's Reader and ProtocalManager against the stand-in meter on a pseudo-terminal.</summary>
    public class MeterTests
    {
        /// <summary>
        /// A null meter gives an empty meterPort, so the protocol is chosen with no port to open.
        /// </summary>
        private static async Task<Reader> ConnectedReader(StandInMeter meter)
        {
            Settings.Set("meterPort", meter?.PortName ?? "");
            var reader = new Reader();
            // DetermineProtocal must complete before any Interrogate call, since it selects the
            // commands those calls send.
            await ProtocalManager.GetInstance().DetermineProtocal(reader);
            return reader;
        }

        [Fact]
        public async Task MeterIdIsRead()
        {
            using var meter = new StandInMeter();
            var reader = await ConnectedReader(meter);
            Assert.Equal("8123456789", reader.InterrogateMonitorForID());
        }

        /// <summary>
        /// In both cases the meter first receives "&amp;DB ", and later "&amp;F) ". The expected
        /// list then differs only in the ID, name and upload commands of the chosen set.
        /// </summary>
        [Theory]
        [InlineData(false, "&DB ", "&Dx ", "&GZ10 ")]
        [InlineData(true, "&AB ", "&Ax ", "&AZ ")]
        public async Task ProtocolIsChosenAndReadingsBecomeTheDeviceToUpload(bool aSet, string id, string name, string upload)
        {
            using var meter = new StandInMeter { ASet = aSet };
            var reader = await ConnectedReader(meter);
            var device = reader.InterrogateMonitor();

            Assert.Equal(new[] { "&DB ", id, name, "&F) ", upload }, meter.Requests);
            Assert.Equal("8123456789", device.CustomKey);
            Assert.Equal("STANDIN-METER", device.Name);
            var readings = device.DeviceReadings;
            Assert.Equal(aSet ? 2 : 3, readings.Count);   // the A set drops ketone readings
            Assert.Equal("105", readings[0].Reading);
            Assert.Equal(aSet ? "0" : "8", readings[0].Type.Value);   // D: BeforeMeal as DeviceMeasurementType
            // Only the D set marks the second reading with the HI flag; with the A set it stays
            // null.
            Assert.Equal(aSet ? null : "HI", readings[1].LHFlag);
            if (!aSet) Assert.True(readings[2].IsKetone && readings[2].Reading == "1.2");
            // The /Device/Sync body, as QueryManager serialises it.
            Assert.Contains("\"CustomKey\":\"8123456789\"", new JSonSerializer().SerializeObject(device));
            Assert.Contains("\"ReadingDate\":\"2024-03-14T07:30:00\"", new JSonSerializer().SerializeObject(device));
        }

        /// <summary>
        /// CrcErrors makes the meter answer that many requests with a CRC-error reply. One such
        /// reply is retried and the ID arrives; after two, the read gives up with null, and in both
        /// cases the meter has seen exactly two ID requests.
        /// </summary>
        [Theory]
        [InlineData(1, "8123456789")]
        [InlineData(2, null)]   // a second &z reply fails the read
        public async Task CrcErrorReplyIsRetriedOnce(int crcErrors, string id)
        {
            using var meter = new StandInMeter();
            var reader = await ConnectedReader(meter);
            // The requests from protocol detection are cleared so only the ID read is counted.
            meter.Requests.Clear();
            meter.CrcErrors = crcErrors;
            Assert.Equal(id, reader.InterrogateMonitorForID());
            Assert.Equal(new[] { "&DB ", "&DB " }, meter.Requests);
        }

        [Fact]
        public async Task WithoutAMeterTheASetIsChosenAndNoIdRead()
        {
            var reader = await ConnectedReader(null);
            // With no port, the ID command held is the A set's, as converted by ToMeter.
            Assert.Equal("&AB ".ToMeter(), ProtocalManager.GetInstance().GetMeterID.ToArray());
            Assert.Null(reader.InterrogateMonitorForID());
            Assert.Null(reader.InterrogateMonitor());
        }

        [Fact]
        public void EmptyRecordSetHasNoHeaderNorReadings()
        {
            var commands = new MonitorCommands();
            // The parser gets the header "&GZ", an empty line, and a terminator whose CRC covers
            // "&GZ " with its trailing space. It returns an empty string and logs nothing.
            Assert.Equal("", commands.ParseRecords(new[] { "&GZ", "", "\u0006" + StandInMeter.Crc("&GZ ") }));
            Assert.Empty(commands.Log);
        }
    }
}
