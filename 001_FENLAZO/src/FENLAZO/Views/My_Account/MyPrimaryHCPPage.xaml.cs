/*
 * Lists the patient's health care providers in a picker and preselects the primary one. The
 * constructor subscribes FeedPicker to HCPListChanged before it calls RetrieveHCPInfo.
 */
namespace FENLAZO.Views.My_Account
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPrimaryHCPPage : ContentPage
    {
        private MyPrimaryHCPViewModel vm;

        public MyPrimaryHCPPage()
        {
            this.InitializeComponent();

            this.vm = new MyPrimaryHCPViewModel();

            NavigationPage.SetHasBackButton(this, true);
            if (Device.RuntimePlatform == "Android")
            {
                this.Title = FENLAZO.I18N.AppResources.myAccountPageTitle;
                NavigationPage.SetTitleIcon(this, "myaccount.png");
            }

            this.vm.Navigation = this.Navigation;
            this.vm.CurrentPage = this;
            this.BindingContext = this.vm;

            // The handler is attached first, so an event raised during RetrieveHCPInfo is not
            // missed.
            this.vm.HCPListChanged += FeedPicker;
            vm.RetrieveHCPInfo();
        }

        private void FeedPicker()
        {
            // Each name is appended in list order, and the position of the last provider marked
            // primary is remembered. For example, if the primary provider is second, the index is
            // 1. If no provider is primary or the list is null, the index stays 0.
            int index = 0;
            int idx = 0;

            if (vm.PatientsHCPs != null)
            {
                foreach (MileTro.Models.PatientHCPForMobile hcp in vm.PatientsHCPs)
                {
                    if (hcp.IsPrimary)
                    {
                        idx = index;
                    }

                    HCPNamePicker.Items.Add(hcp.Name);
                    index++;
                }
            }

            vm.HCPNameIndex = idx;
        }
    }
}
