/*
 * Backs the primary HCP page: the patient's healthcare providers (/Group/GetPatientHCPS) and the
 * choice of the primary one (/User/AssignPrimaryHCP).
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MileTro.Models;
using MobileShared;

namespace FENLAZO;

public partial class MyPrimaryHCPViewModel : ObservableObject
{
    /// <summary>Raised when PatientsHCPs was read; the page fills its picker.</summary>
    public event Action HCPListChanged;

    public List<PatientHCPForMobile> PatientsHCPs { get; private set; } = new List<PatientHCPForMobile>();

    /// <summary>
    /// -1 means no provider is chosen, which keeps CanUpdate false until the picker selects one.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanUpdate))]
    private int hcpNameIndex = -1;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanUpdate))]
    private bool isBusy;

    /// <summary>
    /// The upper bound keeps PatientsHCPs[HcpNameIndex] inside the list, for example after a reload
    /// returns fewer providers.
    /// </summary>
    public bool CanUpdate => !IsBusy && HcpNameIndex >= 0 && HcpNameIndex < PatientsHCPs.Count;

    public async void RetrieveHCPInfo()
    {
        await RetrieveHCPInfoAsync();
    }

    public async Task RetrieveHCPInfoAsync()
    {
        IsBusy = true;
        try
        {
            // The list is replaced whole. The event fires only after a successful read; if the
            // query throws, no event is raised and finally still clears IsBusy.
            PatientsHCPs = await QueryManager.GetInstance().GetUserHCPinfo();
            HCPListChanged?.Invoke();
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    async Task Update()
    {
        // Checked again here because the command can run without the button's enabled state being
        // consulted.
        if (!CanUpdate)
        {
            return;
        }
        IsBusy = true;
        try
        {
            bool updated = await QueryManager.GetInstance().UpdateHCP(new UpdateHCPModel { HcpID = PatientsHCPs[HcpNameIndex].ID });
            // The alert is discarded rather than awaited, so IsBusy is cleared without waiting for
            // the user to close it.
            _ = UIService.MainPage.DisplayAlert(updated ? AppResources.msgLevelSuccess : AppResources.msgLevelError,
                updated ? AppResources.updateHCPSuccessMsg : AppResources.updateHCPErrorMsg, AppResources.okButton);
        }
        finally
        {
            IsBusy = false;
        }
    }
}
