/*
 * Switches the app's first window between this patient shell and AppShell, keeping the chosen
 * model in a static property while the patient shell is shown. Open stores the model and then
 * swaps the page; the exit toolbar item clears it, restores AppShell and navigates to members.
 */
using FENLAZO.I18N;

namespace FENLAZO;

public partial class PatientDataPage : Shell
{
    public static PeopleModel? PatientPeopleModel { get; private set; }

    public static void Open(PeopleModel? model)
    {
        Window? window = Application.Current?.Windows[0];

        if (window is null)
            return;

        PatientPeopleModel = model;
        window.Page = new PatientDataPage();
    }

    private static void Exit()
    {
        Window? window = Application.Current?.Windows[0];

        if (window is null)
            return;

        // Cleared on exit so the static property holds no patient once AppShell is back.
        PatientPeopleModel = null;
        window.Page = new AppShell();
        Shell.Current.GoToAsync("//sharing/members");
    }

    public static ToolbarItem GetExitToolbarItem() =>
        new()
        {
            IconImageSource = "ic_exit.png",
            Text = AppResources.exitButton,
            Command = new Command(Exit),
        };

    public PatientDataPage()
    {
        InitializeComponent();
    }
}
