/*
 * Back the sync progress pages: SyncPage reads a paired meter, NewSyncPage pairs a new meter
 * first; both upload its readings (BluetoothHelper.SyncAsync), tell the result and go back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FENLAZO.Ble;
using FENLAZO.I18N;
using Plugin.BLE.Abstractions.Contracts;

namespace FENLAZO;

public partial class SyncPageViewModel : ObservableObject
{
    /// <summary>The running sync; its result is the error text, or null.</summary>
    public Task<string> Running { get; protected set; }

    public void Init()
    {
        var helper = BluetoothHelper.Instance;
        var device = helper.Devices.FirstOrDefault(d => helper.BleSetting.IsBonded(d.Id));
        Running = Finish(device == null ? Task.FromResult(AppResources.notSelectDeviceTipMsg) : helper.SyncAsync(device));
    }

    protected static async Task<string> Finish(Task<string> sync)
    {
        string error = await sync;
        if (UIService.MainPage is Page page)
        {
            _ = page.DisplayAlert(error == null ? AppResources.msgLevelSuccess : AppResources.msgLevelError,
                error ?? AppResources.syncSuccessfullyTipMsg, AppResources.okButton);
            if (Shell.Current?.Navigation.NavigationStack.Count > 1)
            {
                await Shell.Current.Navigation.PopAsync();
            }
        }
        return error;
    }
}

public partial class NewSyncPageViewModel : SyncPageViewModel
{
    public void Init(Guid deviceId)
    {
        var device = BluetoothHelper.Instance.Devices.FirstOrDefault(d => d.Id == deviceId);
        Running = Finish(device == null ? Task.FromResult(AppResources.notSelectDeviceTipMsg) : PairAndSync(device));
    }

    static async Task<string> PairAndSync(IDevice device)
    {
        if (!await BluetoothHelper.Instance.PairAsync(device))
        {
            return AppResources.blePairingFailedTipMsg;
        }
        return await BluetoothHelper.Instance.SyncAsync(device);
    }
}
