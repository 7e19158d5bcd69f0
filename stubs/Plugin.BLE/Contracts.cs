// Stand-in for Plugin.BLE's contracts (the phone's Bluetooth radio is a device; package not
// served): only the members the phone app uses.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE.Abstractions
{
    /// <summary>
    /// Plugin.BLE's DeviceState also has a Limited value, but this stub has only these three, so no
    /// code here can meet that state.
    /// </summary>
    public enum DeviceState { Disconnected, Connecting, Connected }
}

namespace Plugin.BLE.Abstractions.EventArgs
{
    using Plugin.BLE.Abstractions.Contracts;

    public class DeviceEventArgs : System.EventArgs
    {
        public IDevice Device { get; set; }
    }

    public class CharacteristicUpdatedEventArgs : System.EventArgs
    {
        public ICharacteristic Characteristic { get; set; }
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IBluetoothLE
    {
        bool IsOn { get; }
        IAdapter Adapter { get; }
    }

    public interface IAdapter
    {
        event EventHandler<DeviceEventArgs> DeviceDiscovered;
        event EventHandler<DeviceEventArgs> DeviceDisconnected;
        bool IsScanning { get; }
        IReadOnlyList<IDevice> ConnectedDevices { get; }
        Task StartScanningForDevicesAsync(Guid[] serviceUuids = null, Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default);
        Task StopScanningForDevicesAsync();
        Task ConnectToDeviceAsync(IDevice device, CancellationToken cancellationToken = default);
        Task DisconnectDeviceAsync(IDevice device);
    }

    public interface IDevice
    {
        Guid Id { get; }
        string Name { get; }
        Abstractions.DeviceState State { get; }
        Task<IService> GetServiceAsync(Guid id, CancellationToken cancellationToken = default);
    }

    public interface IService
    {
        Guid Id { get; }
        Task<ICharacteristic> GetCharacteristicAsync(Guid id);
    }

    public interface ICharacteristic
    {
        Guid Id { get; }
        byte[] Value { get; }
        event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;
        Task<int> WriteAsync(byte[] data, CancellationToken cancellationToken = default);
        Task StartUpdatesAsync(CancellationToken cancellationToken = default);
        Task StopUpdatesAsync(CancellationToken cancellationToken = default);
    }
}
