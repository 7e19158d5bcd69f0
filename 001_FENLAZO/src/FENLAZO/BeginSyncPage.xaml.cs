using FENLAZO.Ble;
using Plugin.BLE.Abstractions.Contracts;

namespace FENLAZO;

/// <summary>
/// The "sync" route: lists the meters found nearby. A tap on a meter pairs and reads it
/// (NewSyncPage); the sync button reads the paired meter (SyncPage).
/// </summary>
public partial class BeginSyncPage : ContentPage
{
    public BeginSyncPage()
    {
        InitializeComponent();
        DeviceList.ItemsSource = BluetoothHelper.Instance.Devices;
    }

    void OnScanClicked(object sender, EventArgs e)
    {
        BluetoothHelper.Instance.Rescan();
    }

    async void OnDeviceSelected(object sender, SelectionChangedEventArgs e)
    {
        if (e.CurrentSelection.FirstOrDefault() is not IDevice device) return;
        DeviceList.SelectedItem = null;
        await Navigation.PushAsync(new NewSyncPage(device.Id));
    }

    async void OnSyncClicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new SyncPage());
    }
}
