/*
 * Builds the login page's XAML view and binds it to a new LoginViewModel.
 */
namespace FENLAZO;
public partial class LoginPage : ContentPage
{
    public LoginPage()
    {
        InitializeComponent();
        // Each page instance gets its own view model, so no state is shared between pages.
        BindingContext = new LoginViewModel();
    }
}
