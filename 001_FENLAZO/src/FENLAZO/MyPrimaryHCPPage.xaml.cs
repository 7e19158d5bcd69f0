/*
 * Lists a patient's care providers in a picker: the constructor hooks the view model's
 * list-changed event before asking for the data, and the handler adds each name and preselects the
 * primary provider.
 */
using System.Runtime.CompilerServices;
using MileTro.Models;

namespace FENLAZO;

public partial class MyPrimaryHCPPage : ContentPage
{
    private MyPrimaryHCPViewModel vm;

    public MyPrimaryHCPPage()
    {
        InitializeComponent();
        BindingContext = vm = new MyPrimaryHCPViewModel();
        vm.HCPListChanged += FeedPicker;
        vm.RetrieveHCPInfo();
    }

    private void FeedPicker()
    {
        var itr = 0;
        var pIndex = 0;
        
        foreach (var hcp in vm.PatientsHCPs)
        {
            // With no primary provider the selection stays at 0, and with several, the last one
            // wins.
            if (hcp.IsPrimary) pIndex = itr;
            HCPNamePicker.Items.Add(hcp.Name);
            itr++;
        }

        vm.HcpNameIndex = pIndex;
    }
}
