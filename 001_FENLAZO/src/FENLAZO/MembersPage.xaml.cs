using FENLAZO.I18N;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;

namespace FENLAZO;

public partial class MembersPage : ContentPage
{
    readonly MembersViewModel ViewModel;

    // ID to remember the selected Support Team option index after navigating
    static int supportSelectedIndex;

    public MembersPage()
	{
		InitializeComponent();

        BindingContext = ViewModel = new MembersViewModel();

        if (ViewModel.IsPatient)
        {
            SupportPicker.SelectedIndex = supportSelectedIndex;
        }
        else
        {
            SupportPicker.IsVisible = false;
        }
    }

    protected override void OnAppearing()
    {
        // Check the selected Support Team option index
        var isPatient = SupportPicker.SelectedIndex == 0;

        // Fetch the data based on the selected Support Team option
        ViewModel.FetchData(isPatient);
    }

    void Handle_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Check the selected Support Team option index
        var isPatient = SupportPicker.SelectedIndex == 0;
        supportSelectedIndex = SupportPicker.SelectedIndex;

        // Fetch the data based on the selected Support Team option
        ViewModel.FetchData(isPatient);
    }

    void Handle_ItemSelected(object sender, SelectionChangedEventArgs e)
    {
        bool isPatient = false;

        if (ViewModel.IsPatient)
        {
            isPatient = SupportPicker.SelectedIndex == 0;
        }

        if (ListView.SelectedItem is null)
        {
            return;
        }

        var selectedPeople = (PeopleModel)ListView.SelectedItem;

        // If the selected Support Team options is "Support Team" then remove the selected member
        if (isPatient)
        {
            ViewModel.RemoveSupportTeamMember(selectedPeople.ID);
        }
        else
        {
            ViewModel.DisplayPatientDatas(selectedPeople);
        }

        // Clear the ListView selection after the item has been selected
        ListView.SelectedItem = null;
    }
}
