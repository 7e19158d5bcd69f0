/*
 * Tests two GlucoseDeviceReader helpers: the checksum framing added to text sent to a meter, and
 * the formatting of a ketone reading under a culture that uses a decimal comma.
 */
using System.Globalization;
using GlucoseDeviceReader;
using Xunit;

namespace MileTro.Tests
{
    public class MeterMessageTests
    {
        [Fact]
        public void ToMeter_AppendsModbusCrcAckAndReturn()
        {
            // CRC-16/MODBUS of "123456789" is 0x4B37 = 19255.
            Assert.Equal("\u000619255\r", Message.ModRTU_CRC("123456789".ToCharArray()));
            // The expected output is the text, an ACK, then the checksum message without its own
            // leading ACK; in other words, the text followed by ModRTU_CRC's full output.
            Assert.Equal("&DB\u0006" + Message.ModRTU_CRC("&DB".ToCharArray()).Substring(1), System.Text.Encoding.UTF8.GetString("&DB".ToMeter()));
        }

        [Fact]
        public void KetoneReadingIsSentWithAPointWhateverTheCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // de-DE writes decimals with a comma, so a culture-sensitive formatter would fail this
            // assert; the saved culture is restored in finally.
            try { Assert.Equal("1.2", MonitorCommands.ParseKetoneReading("12")); }
            finally { CultureInfo.CurrentCulture = culture; }
        }
    }
}
