/*
 * Android broadcast receiver for bonding of devices the app has already paired with. It maps the
 * native device to a discovered Plugin.BLE device and reports bond-state changes to
 * BluetoothHelper. For other actions it answers with the stored PIN. Devices missing from the
 * adapter's discovered list, or not marked as bonded in the settings, are ignored.
 */
using FENLAZO.Ble;
using Android.Bluetooth;
using Android.Content;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;

namespace FENLAZO.Droid.Ble;

#pragma warning disable CA1422
[Obsolete]
public class BleAutoBond : BroadcastReceiver
{
    private static readonly ILogger logger = ILogger.Create(nameof(BleAutoBond));
    public static BleAutoBond bleAutoBond;

    public override void OnReceive(Context context, Intent intent)
    {
        if (intent is null)
        {
            return;
        }

        if (intent.GetParcelableExtra(BluetoothDevice.ExtraDevice) is not BluetoothDevice device)
        {
            return;
        }

        var dev = IDeviceByNativeDevice(device);
        if (dev is null)
        {
            return;
        }

        // 未绑定过的忽略事件
        if (!BluetoothHelper.Instance.BleSetting.IsBonded(dev.Id)) return;

        // 系统设置中解绑设备，会再广播一个状态为BondState::None的通知
        if (BluetoothDevice.ActionBondStateChanged.Equals(intent.Action))
        {
            // 解绑事件
            if (intent.GetIntExtra(BluetoothDevice.ExtraPreviousBondState, -1) == (int)Bond.Bonded) //之前设备绑定状态是已绑定
            {
                logger.Info("设备之前状态是绑定状态，本次变成None为解绑。");
                return;
            }

            logger.Info("ACTION_BOND_STATE_CHANGE: " + device.BondState);
            if (device.BondState == Bond.None)
                BluetoothHelper.Instance.OnAutoPairResult(false, dev);
            else if (device.BondState == Bond.Bonded)
                BluetoothHelper.Instance.OnAutoPairResult(true, dev);
        }
        // 自动配对
        else
        {
            string pin = BluetoothHelper.Instance.BleSetting.GetPin(dev.Id);
            // If setting the PIN fails, the pairing is reported as failed. Otherwise aborting the
            // broadcast stops an ordered broadcast from reaching later receivers.
            if (!device.SetPin(System.Text.Encoding.UTF8.GetBytes(pin)))
            {
                BluetoothHelper.Instance.OnAutoPairResult(false, dev);
                return;
            }

            InvokeAbortBroadcast();
        }
    }

    private static IDevice IDeviceByNativeDevice(BluetoothDevice device)
    {
        // Matches by Bluetooth address and returns null when no discovered device has that
        // address.
        foreach (IDevice sysDevice in CrossBluetoothLE.Current.Adapter.DiscoveredDevices)
        {
            BluetoothDevice systemDevice = (BluetoothDevice)sysDevice.NativeDevice;
            if (systemDevice.Address == device.Address) return sysDevice;
        }

        return null;
    }
}
