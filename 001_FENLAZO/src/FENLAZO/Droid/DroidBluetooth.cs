/*
 * Bridges the IGate Bluetooth library to the app's IBluetooth interface, with this object acting
 * as both the command side and the library's callback receiver. The flow runs as follows: Scan
 * initializes the gate, and scanning starts once the host reports idle. Each advertised device is
 * connected at once, and on connection it is named and added to _devices, with DeviceFound raised.
 * SelectDevice then bonds the chosen device's service, and ReadyToCommunicate fires when bonding
 * completes. ExecuteQuery only sends bytes, and replies come back asynchronously through
 * DataReceived. _devices and _selectedDevice are shared between commands and callbacks, and
 * Refresh resets both.
 */
using Android.Bluetooth;
using FENLAZO.Droid;
using FENLAZO.Models;
using Java.Lang;
using Java.Util;
using CN.Ixlanex.Ble;
using IGate = CN.Ixlanex.Ble.IGate;

namespace FENLAZO.Droid;

public class DroidBluetooth : Java.Lang.Object, IBluetooth, IGateCallBacks
{
    private IGate _gate;
    private List<BDeviceModel> _devices = [];
    private BDeviceModel _selectedDevice;
    private readonly MainActivity _context;
    static readonly ILogger logger = ILogger.Create("DroidBluetooth");
    public DroidBluetooth(MainActivity context)
    {
        _context = context;
        // The gate is bound to a fixed service UUID and to this instance's callback methods.
        _gate = new IGate(context, UUID.FromString("C14D2C0A-401F-B7A9-841F-E2E93B80F631"), this);
    }

    public void Refresh()
    {
        _gate = new IGate(_context, UUID.FromString("C14D2C0A-401F-B7A9-841F-E2E93B80F631"), this);
        _devices = [];
        if (_selectedDevice != null)
        {
            _gate.IGateDeviceDisconnect(_selectedDevice.Name);
        }


        // With the list and selection cleared, SelectDevice can only match devices reported by
        // fresh connection callbacks.
        _selectedDevice = null;
    }

    public event DevicesFoundDelegate? DeviceFound;

    public event DataReceivedDelegate? DataReceived;

    public event ReadyToCommunicateDelegate? ReadyToCommunicate;

    public void SelectDevice(string device)
    {
        _context.RunOnUiThread(() =>
        {
            // Devices are matched by name but bonded by address. SingleOrDefault cannot see
            // duplicate names because IGateDeviceConnected refuses to add a second entry with the
            // same name.
            _selectedDevice = _devices.SingleOrDefault(d => d.Name == device);
            if (_selectedDevice != null)
            {
                _gate.IGateDeviceBondService(_selectedDevice.Address);
            }
        });
    }

    public string ExecuteQuery(byte[] query)
    {
        if (_selectedDevice == null)
        {
            // With nothing selected, nothing is sent.
            return string.Empty;
        }

        _context.RunOnUiThread(() =>
        {
            try
            {
                // The send runs on the UI thread, and an exception is only logged, so the caller
                // never learns that the send failed.
                _gate.IGateDeviceSendData(_selectedDevice.Address, query);
            }
            catch (System.Exception e)
            {
                logger.Info(e.Message);
            }
        });

        // The result is always empty, and any response arrives later through DataReceived.
        return string.Empty;
    }

    public void Scan()
    {
        // Scan only initializes the gate, and IGateHostDidUpdateState starts the actual scan.
        _gate.Initialize(false);
    }

    public void StopScanning()
    {
        try
        {
            _gate.StopScanning();
        }
        catch (System.Exception e)
        {
            logger.Info(e.Message);
        }
    }

    public void IGateDeviceConnected(string? p0)
    {
        var deviceName = _gate.IGateDeviceGetName(p0);
        // Devices without a name are not listed, yet DeviceFound is still raised with the current
        // list.
        if (!string.IsNullOrEmpty(deviceName))
        {
            if (!_devices.Any(d => d.Name == deviceName))
            {
                _devices.Add(new BDeviceModel
                {
                    Address = p0 ?? string.Empty,
                    Name = deviceName
                });
            }
        }

        DeviceFound?.Invoke(_devices);
    }

    public void IGateDeviceDisConnected(string? p0)
    {
    }

    public void IGateDeviceFound(string? p0, int p1, byte[]? p2)
    {
        logger.Debug("IGateDeviceFound "+ p0);
        // Every advertised device is connected immediately, because its name is only looked up
        // after it connects.
        _gate.IGateDeviceConnect(p0);
    }

    public void IGateDeviceLinkLossAlertLevelReport(string? p0, sbyte p1)
    {
    }

    public void IGateDeviceReceivedCtr(BluetoothDevice? p0, byte[]? p1)
    {
    }

    public void IGateDeviceReceivedData(string? p0, byte[]? p1)
    {
        if (p1 == null)
        {
            // A null payload is dropped and never reaches subscribers.
            return;
        }

        DataReceived?.Invoke(p1);
    }

    public void IGateDeviceServiceBonded(string? p0)
    {
        ReadyToCommunicate?.Invoke();
    }

    public void IGateDeviceServiceBonding(string? p0)
    {
        // Each bonding step is continued automatically so bonding reaches
        // IGateDeviceServiceBonded.
        _gate.IGateDeviceBondServiceContinue(p0);
    }

    public void IGateDeviceTxPowerReport(string? p0, sbyte p1)
    {
    }

    public void IGateDeviceUpdateRssi(string? p0, int p1)
    {
    }

    public void IGateHostDidUpdateState(IGateCallBacks.IGateHostState? state)
    {
        // Scanning starts only on the idle state, and other host states are ignored.
        if (state == IGateCallBacks.IGateHostState.IGateHostStateIdle)
        {
            _gate.StartScanning(false);
        }
    }
}
