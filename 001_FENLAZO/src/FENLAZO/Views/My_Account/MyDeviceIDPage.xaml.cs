/*
 * Shows the device ID screen through MyDeviceIDViewModel. On Android the constructor also sets a
 * title and icon. It then hands the view model the page's navigation and the page itself before
 * binding.
 */
namespace FENLAZO.Views.My_Account
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyDeviceIDPage : ContentPage
    {
        private MyDeviceIDViewModel vm;

        public MyDeviceIDPage()
        {
            this.InitializeComponent();

            this.vm = new MyDeviceIDViewModel();

            NavigationPage.SetHasBackButton(this, true);
            if (Device.RuntimePlatform == "Android")
            {
                this.Title = FENLAZO.I18N.AppResources.myAccountPageTitle;
                NavigationPage.SetTitleIcon(this, "myaccount.png");
            }

            this.vm.Navigation = this.Navigation;
            // The view model keeps a reference to this page.
            this.vm.CurrentPage = this;
            this.BindingContext = this.vm;
        }
    }
}
