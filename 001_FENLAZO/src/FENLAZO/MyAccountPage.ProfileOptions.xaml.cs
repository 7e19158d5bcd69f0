/*
 * Fills the account page from the shared user record and builds three groups of dropdown settings,
 * which the page's markup shows as its three option lists.
 */
using FENLAZO.Models.Data;
using FENLAZO.Services.API;
using FENLAZO.Services.Firmware;
using FENLAZO.Services.Local;
using FENLAZO.Services.Logger;
using FENLAZO.Services.Preferences;
using FENLAZO.Services.Resources.Langs;
using FENLAZO.Tools;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Views;

namespace FENLAZO;

public partial class MyAccountPage : ContentPage
{
	public MyAccountPage()
	{
		InitializeComponent();
        // UpdateProfile contains no await, so it runs to completion here, before Options is built.
        _ = UpdateProfile();
        // Group order matters because the markup binds the three lists by index: Options[0],
        // Options[1] and Options[2].
        Options =
        [
		[new() { Items = dateTimeFormats }, new() { Items = units }, new() { Items = languages }, new() { Items = themes }],
                [new() { Items = inAppNotifications }, new() { Items = firmwareUpdates }],
                [new() { Items = firstDaysOfWeek }, new() { Items = systemOfLengths }]
        ];
    }
    
    async Task UpdateProfile()
    {
        UsernameText = UserData.Instance.Nickname;

        UsernameText = UserData.Instance.Nickname;
        EmailText = UserData.Instance.Email;
    }

    public List<List<DropdownListModel>> Options { get; set; }
}
