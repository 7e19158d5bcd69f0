// Stand-in for Plugin.BLE's radio (CrossBluetoothLE) and for the glucose meter it reaches: a radio
// that "finds" the meters put in range, and a meter that answers the ASCII protocol
// ("<cmd>" 0x06 <CRC-16/MODBUS> "\r") from its own serial number, name, settings and readings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new StandInBluetoothLE();
    }

    public class StandInBluetoothLE : IBluetoothLE
    {
        /// <summary>
        /// Always reports the radio as on, where Plugin.BLE reflects the phone's actual Bluetooth
        /// state.
        /// </summary>
        public bool IsOn => true;
        public IAdapter Adapter => StandInAdapter;
        public StandInAdapter StandInAdapter { get; } = new StandInAdapter();
    }

    public class StandInAdapter : IAdapter
    {
        readonly List<IDevice> connected = new();

        /// <summary>The devices a scan finds.</summary>
        public List<StandInMeter> DevicesInRange { get; } = new();

        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public event EventHandler<DeviceEventArgs> DeviceDisconnected;
        public bool IsScanning { get; private set; }
        public IReadOnlyList<IDevice> ConnectedDevices => connected;

        /// <summary>
        /// Unlike Plugin.BLE, where a scan runs until its timeout or a stop and reports devices as
        /// they appear, this one raises DeviceDiscovered for each matching device in range
        /// synchronously and has already set IsScanning back to false when the task is returned.
        /// </summary>
        public Task StartScanningForDevicesAsync(Guid[] serviceUuids = null, Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default)
        {
            IsScanning = true;
            foreach (var device in DevicesInRange.ToList())
            {
                if ((serviceUuids == null || serviceUuids.Any(device.Services.Contains)) && (deviceFilter == null || deviceFilter(device)))
                {
                    DeviceDiscovered?.Invoke(this, new DeviceEventArgs { Device = device });
                }
            }
            IsScanning = false;
            return Task.CompletedTask;
        }

        public Task StopScanningForDevicesAsync()
        {
            IsScanning = false;
            return Task.CompletedTask;
        }

        public Task ConnectToDeviceAsync(IDevice device, CancellationToken cancellationToken = default)
        {
            if (!DevicesInRange.Contains(device)) throw new InvalidOperationException("Device out of range: " + device.Name);
            ((StandInMeter)device).State = DeviceState.Connected;
            if (!connected.Contains(device)) connected.Add(device);
            return Task.CompletedTask;
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            if (connected.Remove(device))
            {
                ((StandInMeter)device).State = DeviceState.Disconnected;
                DeviceDisconnected?.Invoke(this, new DeviceEventArgs { Device = device });
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>One reading kept by the stand-in meter; Mark is the meter's mark bits.</summary>
    public record StandInReading(DateTime Date, int Value, int Mark = 0, bool IsKetone = false);

    /// <summary>A glucose meter with one service and one characteristic that answers requests.</summary>
    public class StandInMeter : IDevice, IService, ICharacteristic
    {
        readonly Guid serviceId, characteristicId;

        public StandInMeter(Guid id, string name, string serialNumber, Guid serviceId, Guid characteristicId)
        {
            Id = id;
            Name = name;
            SerialNumber = serialNumber;
            this.serviceId = serviceId;
            this.characteristicId = characteristicId;
        }

        public Guid Id { get; }
        public string Name { get; }
        public string SerialNumber { get; }
        public bool IsUSVersion { get; set; }
        public bool UnitMgDl { get; set; } = true;
        public List<StandInReading> Readings { get; } = new();

        /// <summary>The requests received, as text without the CRC.</summary>
        public List<string> Requests { get; } = new();

        public DeviceState State { get; internal set; }
        public Guid[] Services => new[] { serviceId };

        Guid IService.Id => serviceId;
        Guid ICharacteristic.Id => characteristicId;
        public byte[] Value { get; private set; } = Array.Empty<byte>();
        public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;

        public Task<IService> GetServiceAsync(Guid id, CancellationToken cancellationToken = default)
            => Task.FromResult<IService>(State == DeviceState.Connected && id == serviceId ? this : null);

        public Task<ICharacteristic> GetCharacteristicAsync(Guid id)
            => Task.FromResult<ICharacteristic>(id == characteristicId ? this : null);

        /// <summary>
        /// Does nothing here, so ValueUpdated fires whether or not updates were started; Plugin.BLE
        /// only delivers notifications after StartUpdatesAsync.
        /// </summary>
        public Task StartUpdatesAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

        public Task StopUpdatesAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

        public Task<int> WriteAsync(byte[] data, CancellationToken cancellationToken = default)
        {
            if (State != DeviceState.Connected) throw new InvalidOperationException("Not connected");
            string request = Encoding.UTF8.GetString(data);
            int end = request.IndexOf('\u0006');
            string command = end < 0 ? request : request.Substring(0, end);
            Requests.Add(command);
            string reply = Answer(command);
            // The answer comes later, in notifications of at most 20 bytes.
            _ = Task.Run(async () =>
            {
                await Task.Delay(10);
                byte[] frame = Encoding.UTF8.GetBytes(reply + "\u0006" + Crc(reply) + "\r");
                for (int i = 0; i < frame.Length; i += 20)
                {
                    Value = frame.Skip(i).Take(20).ToArray();
                    ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs { Characteristic = this });
                }
            });
            return Task.FromResult(0);
        }

        string Answer(string command)
        {
            if (command.StartsWith("&DB")) return "&DB " + SerialNumber;
            if (command.StartsWith("&Dx")) return "&Dx " + Name;
            if (command.StartsWith("&F)")) return "&F) " + ((IsUSVersion ? 2 : 0) | (UnitMgDl ? 4 : 0));
            if (command.StartsWith("&GZ"))
            {
                var rows = Readings.Select(r => string.Join(" ", r.Date.ToString("MMddyyHHmm", CultureInfo.InvariantCulture), r.Value, r.Mark, 0, r.IsKetone ? 1 << 12 : 0));
                return "&GZ " + Readings.Count + "\u001E" + string.Join("\u001E", rows);
            }
            return "&z ";
        }

        /// <summary>CRC-16/MODBUS of the text, in decimal.</summary>
        public static string Crc(string text)
        {
            ushort crc = 0xffff;
            foreach (char c in text)
            {
                crc ^= c;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc.ToString(CultureInfo.InvariantCulture);
        }
    }
}
