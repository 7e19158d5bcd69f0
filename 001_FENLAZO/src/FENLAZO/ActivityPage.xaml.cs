/*
 * Lets the user pick an entry type (insulin, carbs or activity) and then enter a reading for it.
 * The constructor builds the view model from the success callback and binds it. OnAppearing resets
 * the form and focuses the type picker. When that picker loses focus, it is hidden, the input area
 * is shown, and UpdateUI sets the unit, image and sub-type picker for the chosen type.
 */
namespace FENLAZO
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivityPage : ContentPage
    {
        private static readonly string TAG = "ActivityPage";

        private readonly ActivityViewModel vm;

        public ActivityPage(ActivityViewModel.AddActivitySuccessedDelegate d)
        {
            this.InitializeComponent();

            NavigationPage.SetHasBackButton(this, true);
            NavigationPage.SetHasNavigationBar(this, true);
            // Title and title icon are set only on Android.
            if (Device.RuntimePlatform == "Android")
            {
                this.Title = FENLAZO.I18N.AppResources.myDataPageTitle;
                NavigationPage.SetTitleIconImageSource(this, ImageSource.FromFile("mydata.png"));
            }

            this.vm = new ActivityViewModel(d);
            // The view model gets this page's navigation stack before it becomes the binding
            // context.
            this.vm.Navigation = this.Navigation;
            this.BindingContext = this.vm;

            // Losing focus, not a change of index, is what ends type selection and reveals the
            // input area.
            this.ActivityTypePicker.Unfocused += OnUnfocused;
        }

        private void OnUnfocused(object sender, EventArgs e)
        {
            App.Log.WriteLine(TAG, $"Select Activity type = {vm.ActivityTypes[vm.ActivityTypeIndex].Value}");
            ActivityTypePicker.IsVisible = false;
            InputArea.IsVisible = true;
            UpdateUI();
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void UpdateUI()
        {
            // A key matching none of these cases leaves the unit, image and sub-type picker as
            // they were.
            switch (vm.ActivityTypes[vm.ActivityTypeIndex].Key)
            {
                case "Insulin":
                    ActivityUnit.Text = FENLAZO.I18N.AppResources.activityUnitInsulin;
                    ActivityImage.Source = ImageSource.FromFile("activity_insulin.png");
                    SubTypePicker.IsVisible = true;
                    SubTypePicker.Title = FENLAZO.I18N.AppResources.insulinTypeLabel;
                    SubTypePicker.ItemsSource = vm.InsulinTypes;
                    break;
                case "Carbs":
                    ActivityUnit.Text = FENLAZO.I18N.AppResources.activityUnitCarbs;
                    ActivityImage.Source = ImageSource.FromFile("activity_carbs.png");
                    SubTypePicker.IsVisible = false;
                    break;
                case "Activity":
                    ActivityUnit.Text = FENLAZO.I18N.AppResources.activityUnitActivity;
                    ActivityImage.Source = ImageSource.FromFile("activity_activity.png");
                    SubTypePicker.IsVisible = true;
                    SubTypePicker.Title = FENLAZO.I18N.AppResources.activityIntensityLabel;
                    SubTypePicker.ItemsSource = vm.ActivityIntensitys;
                    break;
            }

            // An index of -1 clears any sub-type chosen for the previous type. The reading, note
            // and time are also reset, so values never carry over between types.
            vm.SubTypeIndex = -1;
            vm.Reading = string.Empty;
            vm.Note = string.Empty;
            ReadTime.Time = DateTime.Now.TimeOfDay;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            UpdateUI();

            // Focusing the picker opens it as soon as the page shows.
            this.ActivityTypePicker.Focus();
        }
    }
}
