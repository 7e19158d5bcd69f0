/*
 * Links to one meter. ConnectAsync connects through the adapter, looks for the meter service under
 * either of two IDs and subscribes to notifications on the meter characteristic. OnValueUpdated
 * collects notified bytes until the buffer ends in '\r', then raises DataReceived with the whole
 * frame. WriteData writes to that characteristic, so it needs ConnectAsync to have finished.
 * Dispose unsubscribes and starts a disconnect without waiting for it.
 */
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FENLAZO.Ble
{
    /// <summary>
    /// The link to one meter: its GATT characteristic "4A5B". Notifications are joined until the
    /// frame's closing '\r', and DataReceived gets whole frames.
    /// </summary>
    public class BleConnection : IDisposable
    {
        private static readonly ILogger logger = ILogger.Create(nameof(BleConnection));

        /// <summary>The 16-bit UUID "4A5B" in the Bluetooth base UUID.</summary>
        public static readonly Guid CharacteristicUuid = Guid.Parse($"0000{GlucoseMeter.CharacteristicsId}-0000-1000-8000-00805F9B34FB");

        private readonly List<byte> _frame = new();
        private ICharacteristic _characteristic;

        public IDevice Device { get; }

        public event Action<byte[]> DataReceived;

        public BleConnection(IDevice device)
        {
            Device = device;
        }

        public async Task ConnectAsync()
        {
            await CrossBluetoothLE.Current.Adapter.ConnectToDeviceAsync(Device);
            // ServiceId is tried first, then ServiceId1; if neither is found, connecting fails
            // with an exception.
            var service = await Device.GetServiceAsync(GlucoseMeter.ServiceId) ?? await Device.GetServiceAsync(GlucoseMeter.ServiceId1)
                ?? throw new InvalidOperationException("No meter service on " + Device.Name);
            _characteristic = await service.GetCharacteristicAsync(CharacteristicUuid)
                ?? throw new InvalidOperationException("No meter characteristic on " + Device.Name);
            // The handler is attached before updates start, so the first notification is not lost.
            _characteristic.ValueUpdated += OnValueUpdated;
            await _characteristic.StartUpdatesAsync();
            logger.Info("Connected " + Device.Name?.Trim());
        }

        private void OnValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            byte[] frame;
            // Notifications can arrive on other threads; the frame is copied and cleared under the
            // lock, and DataReceived is raised outside it.
            lock (_frame)
            {
                _frame.AddRange(e.Characteristic.Value);
                // Example: chunks "AB" then "C\r" return at once and then deliver "ABC\r". Only
                // the last byte is checked, so a '\r' in the middle of a chunk does not split the
                // frame.
                if (_frame.Count == 0 || _frame[^1] != (byte)'\r') return;
                frame = _frame.ToArray();
                _frame.Clear();
            }
            DataReceived?.Invoke(frame);
        }

        /// <summary>
        /// Exceptions are logged as warnings and not thrown, and callers cannot await the write.
        /// </summary>
        public async void WriteData(byte[] data)
        {
            try
            {
                await _characteristic.WriteAsync(data);
            }
            catch (Exception e)
            {
                logger.Warn("Write failed: " + e.Message);
            }
        }

        public void Dispose()
        {
            if (_characteristic != null)
            {
                _characteristic.ValueUpdated -= OnValueUpdated;
            }
            // The disconnect is started but not awaited, so Dispose returns before the link is
            // closed.
            _ = CrossBluetoothLE.Current.Adapter.DisconnectDeviceAsync(Device);
            GC.SuppressFinalize(this);
        }
    }
}
