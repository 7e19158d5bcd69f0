/*
 * Backs the meter ID page: changes the serial number of the user's meter
 * (/Device/Update/DeviceSerialNumber); the current one comes from UserManager.DeviceID.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MobileShared;

namespace FENLAZO;

public partial class MyDeviceIDViewModel : ObservableObject
{
    /// <summary>
    /// The starting text is read from UserManager once, when the view model is created.
    /// NotifyPropertyChangedFor re-evaluates CanUpdate as the user types.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanUpdate))]
    private string deviceIDText = UserManager.GetInstance().DeviceID;

    [ObservableProperty]
    private string resultText = string.Empty;

    [ObservableProperty]
    private Color resultTextColor = Colors.Green;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanUpdate))]
    private bool isBusy;

    /// <summary>
    /// For example, "  " leaves the button disabled, and it is also disabled while a request runs.
    /// </summary>
    public bool CanUpdate => !IsBusy && !string.IsNullOrWhiteSpace(DeviceIDText);

    [RelayCommand]
    async Task Update()
    {
        IsBusy = true;
        ResultText = AppResources.updateMeterIDUpdating;
        try
        {
            // The trimmed value is sent and, on success, also stored, so the local DeviceID
            // matches what the server accepted.
            string id = DeviceIDText.Trim();
            bool updated = await QueryManager.GetInstance().UpdateDeviceID(new UpdateDeviceModel { DeviceSerialNumber = id });
            if (updated)
            {
                UserManager.GetInstance().DeviceID = id;
            }
            // On failure the message turns red; the stored DeviceID keeps its old value.
            ResultTextColor = updated ? Colors.Green : Colors.Red;
            ResultText = updated ? AppResources.updateMeterIdSuccessMsg : AppResources.updateMeterIdErrorMsg;
        }
        finally
        {
            IsBusy = false;
        }
    }
}
