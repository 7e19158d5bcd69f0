/*
 * Starts the app through Api.Start and logs out, then checks the main window, the app resources
 * and the shell's page order, and builds each page reached by navigation to confirm it renders
 * content.
 */
using MileTro.Models;
using Xunit;

namespace FENLAZO.Tests;

public class StartTests
{
    [Fact]
    public void ExampleStartCreatesAppLoginPageAndAppShellWithItsPages()
    {
        Api.Start();
        // Logging out is expected to leave the main window showing a NavigationPage whose current
        // page is LoginPage.
        App.Logout();
        var navigation = Assert.IsType<NavigationPage>(UIService.MainWindow.Page);
        Assert.IsType<LoginPage>(navigation.CurrentPage);
        Assert.IsType<App>(Application.Current);
        Assert.True(Application.Current.Resources.ContainsKey("ReadingConverter"));

        var shell = new AppShell();
        // Flattens shell items into sections and then contents, and instantiates each content
        // template; Assert.Equal compares these names in order, so reordering the shell fails the
        // test.
        var pages = shell.Items.SelectMany(i => i.Items).SelectMany(s => s.Items).Select(c => c.ContentTemplate.CreateContent().GetType().Name).ToList();
        Assert.Equal(new[] { "AverageAndPercentagePage", "StandardDayPage", "TrendPage", "LogBookPage", "MembersPage", "PendingInvitesPage", "BeginSyncPage", "MyAccountPage", "SupportPage", "FAQSupportTeamPage" }, pages);

        // The pages opened from other pages.
        Page[] opened = { new RegistrationPage(), new PatientDataPage(), new NewInvitePage(), new MyPrimaryHCPPage(), new MyDeviceIDPage(),
            new LogBookDetailPage(new DeviceReadingModel { Reading = "100", ReadingDate = DateTime.Today }), new WebviewPage("en/terms", "Terms"), new GKIInterpretationPage() };
        Assert.All(opened, page => Assert.NotEmpty(((IVisualTreeElement)page).GetVisualChildren()));
        Assert.NotNull(new PrivacyPopup("terms", new TaskCompletionSource()).Content);
    }
}
