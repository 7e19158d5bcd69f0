/*
 * Drives pairing of a BLE device on Android. StartBond stores the device and callback, registers
 * this receiver for bond-state broadcasts and asks the system to bond. OnReceive then reports the
 * outcome, clears the callback and unregisters itself. On success the callback gets the last six
 * characters of the device name; on failure it gets an empty string.
 */
using FENLAZO.Ble;
using Android.Bluetooth;
using Android.Content;
using Java.Lang;
using Plugin.BLE.Abstractions.Contracts;

namespace FENLAZO.Droid.Ble;

public class BleCentral : BroadcastReceiver, IBluetoothCentral
{
    private static readonly ILogger logger = ILogger.Create(nameof(BleCentral));

    private IDevice Device
    {
        set;
        get;
    }

    private Action<bool, string> Callback
    {
        set;
        get;
    }

    /// <summary>
    /// 设备配对
    /// </summary>
    public void StartBond(IDevice device, Action<bool, string> callback)
    {
        // 设备已绑定
        if (device.BondState == Plugin.BLE.Abstractions.DeviceBondState.Bonded)
        {
            // An already bonded device is reported at once, without registering. The suffix comes
            // from the trimmed name, or from the id when the name is null. Example: "GLUCO123456"
            // gives "123456".
            callback(true, ((device.Name?.Trim()) ?? device.Id.ToString())[^6..]);
            logger.Warn($"设备 {device.Name?.Trim() ?? device.Id.ToString()} 已绑定，无需重复操作！");
            return;
        }

        Callback = callback;
        Device = device;
        ListeningPairEvent();
        CreateBond(Device);
    }

    public void RemoveBond(IDevice dev)
    {
        BluetoothDevice systemDevice = (BluetoothDevice)dev.NativeDevice;
        // removeBond is invoked through Java reflection on the native device's class.
        systemDevice.Class.GetMethod("removeBond").Invoke(systemDevice);
    }

    public void CreateBond(IDevice device)
    {
        var systemDevice = (BluetoothDevice)device.NativeDevice;
        // Blocks the calling thread for 400 ms before the bond request.
        System.Threading.Thread.Sleep(400);

        systemDevice.CreateBond();
    }

    private void ListeningPairEvent()
    {
        var intentFilter = new IntentFilter();
        intentFilter.AddAction(BluetoothDevice.ActionBondStateChanged);
        Android.App.Application.Context.RegisterReceiver(this, intentFilter);
    }

    private void UnListeningPairEvent()
    {
        Android.App.Application.Context.UnregisterReceiver(this);
    }

    public override void OnReceive(Context context, Intent intent)
    {
        if (intent is null)
        {
            return;
        }

        if (intent.GetParcelableExtra(BluetoothDevice.ExtraDevice) is not BluetoothDevice dev)
        {
            return;
        }

        logger.Debug($"OnReceive Bond Event device = {dev.Name?.Trim()} action = {intent.Action}");

        // The broadcast covers every device, so only one whose name equals the stored device's
        // name is handled.
        if (Device is null || Device.Name is null || !Device.Name.Equals(dev.Name))
        {
            return;
        }

        if (BluetoothDevice.ActionBondStateChanged.Equals(intent.Action))
        {
            var prevState = (Bond)intent.GetIntExtra(BluetoothDevice.ExtraPreviousBondState, -1);
            logger.Info($"设备绑定状态变更: device.BondState={dev.BondState}, ExtraPreviousBondState={prevState}");
            // Bonding or any other state leaves the receiver registered, waiting for a later
            // broadcast.
            switch (dev.BondState)
            {
                case Bond.None:
                    // 绑定失败，一般是密码不对
                    Callback?.Invoke(false, string.Empty);
                    Callback = null;
                    UnListeningPairEvent();
                    break;
                case Bond.Bonded:
                    Callback?.Invoke(true, Device.Name.Trim()[^6..]);
                    Callback = null;
                    UnListeningPairEvent();
                    break;
            }
        }
    }
}
