/*
 * Builds the account form in code instead of XAML, binding every control by property name to a
 * MyAccountViewModel. Each binding path is written with nameof, so renaming a view model property
 * fails the build rather than silently breaking the binding. The bindings stay unresolved until
 * the constructor sets BindingContext, and every child control inherits that context through the
 * page's Content. Visibility of the password controls, the messages and the busy indicator is
 * driven entirely by view model flags.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using FENLAZO.Models;

namespace FENLAZO
{
    public partial class MyAccountPage : ContentPage
    {
        /// <summary>
        /// The layout is built before BindingContext is set, so every SetBinding call below is
        /// already in place when the view model arrives and resolves against it at once.
        /// </summary>
        public MyAccountPage(MyAccountViewModel viewModel)
        {
            BuildLayout();
            BindingContext = viewModel;
        }

        private void BuildLayout()
        {
            var firstNameEntry = new Entry { Placeholder = "First name" };
            // TwoWay sends each keystroke back to the view model, so the view model always holds
            // the current text without reading the Entry.
            firstNameEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.FirstNameText), BindingMode.TwoWay);

            var lastNameEntry = new Entry { Placeholder = "Last name" };
            lastNameEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.LastNameText), BindingMode.TwoWay);

            var emailEntry = new Entry { Placeholder = "Email", Keyboard = Keyboard.Email };
            emailEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.EmailText), BindingMode.TwoWay);

            var phoneEntry = new Entry { Placeholder = "Phone", Keyboard = Keyboard.Telephone };
            phoneEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.PhoneText), BindingMode.TwoWay);

            // ItemDisplayBinding shows each KeyValueModel's Value. The selected index is a
            // position in DiabetesTypes, not a key.
            var diabetesTypePicker = new Picker
            {
                Title = "Diabetes type",
                ItemDisplayBinding = new Binding(nameof(KeyValueModel.Value))
            };
            diabetesTypePicker.SetBinding(Picker.SelectedIndexProperty, nameof(MyAccountViewModel.DiabetesTypeIndex), BindingMode.TwoWay);
            diabetesTypePicker.SetBinding(Picker.ItemsSourceProperty, nameof(MyAccountViewModel.DiabetesTypes));

            // The unit items are fixed here rather than bound, so GlucoseUnitIndex 0 means the
            // mg_dL entry and 1 the mmol_L entry.
            var glucoseUnitPicker = new Picker { Title = "Glucose unit", Items = { I18N.AppResources.mg_dL, I18N.AppResources.mmol_L } };
            glucoseUnitPicker.SetBinding(Picker.SelectedIndexProperty, nameof(MyAccountViewModel.GlucoseUnitIndex), BindingMode.TwoWay);

            var dateOfBirthPicker = new DatePicker();
            dateOfBirthPicker.SetBinding(DatePicker.DateProperty, nameof(MyAccountViewModel.DOB), BindingMode.TwoWay);

            var countryPicker = new Picker
            {
                Title = "Country",
                ItemDisplayBinding = new Binding(nameof(KeyValueModel.Value))
            };
            countryPicker.SetBinding(Picker.SelectedIndexProperty, nameof(MyAccountViewModel.CountryIndex), BindingMode.TwoWay);
            // As with diabetes types, CountryIndex is a position in Countrys and shows each item's
            // Value.
            countryPicker.SetBinding(Picker.ItemsSourceProperty, nameof(MyAccountViewModel.Countrys));

            var cityEntry = new Entry { Placeholder = "City" };
            cityEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.CityText), BindingMode.TwoWay);

            var stateEntry = new Entry { Placeholder = "State" };
            stateEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.StateString), BindingMode.TwoWay);

            var zipEntry = new Entry { Placeholder = "Zip code" };
            zipEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.ZipText), BindingMode.TwoWay);

            var editPasswordButton = new Button { Text = "Edit password" };
            // The inverted converter makes this button visible only while IsEditPassword is false.
            // The password section below uses the plain flag, so exactly one of the two is shown.
            editPasswordButton.SetBinding(IsVisibleProperty, new Binding(nameof(MyAccountViewModel.IsEditPassword), BindingMode.TwoWay, new InvertedBoolConverter()));
            editPasswordButton.SetBinding(Button.CommandProperty, nameof(MyAccountViewModel.EditPasswordCommand));

            var passwordEntry = new Entry { Placeholder = "Password", IsPassword = true };
            passwordEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.PasswordText), BindingMode.TwoWay);

            var confirmPasswordEntry = new Entry { Placeholder = "Confirm password", IsPassword = true };
            confirmPasswordEntry.SetBinding(Entry.TextProperty, nameof(MyAccountViewModel.ConfirmPasswordText), BindingMode.TwoWay);

            var passwordSection = new VerticalStackLayout
            {
                Spacing = 8,
                Children = { passwordEntry, confirmPasswordEntry }
            };
            // Binding the whole stack's visibility hides both password entries together.
            passwordSection.SetBinding(IsVisibleProperty, nameof(MyAccountViewModel.IsEditPassword), BindingMode.TwoWay);

            var optionsView = new CollectionView();
            optionsView.SetBinding(ItemsView.ItemsSourceProperty, nameof(MyAccountViewModel.Options), BindingMode.TwoWay);

            var errorLabel = new Label { TextColor = Colors.Red };
            // The label is visible only when ShowErrorMsg is true, so an empty error takes no
            // space in the form.
            errorLabel.SetBinding(IsVisibleProperty, nameof(MyAccountViewModel.ShowErrorMsg));
            errorLabel.SetBinding(Label.TextProperty, nameof(MyAccountViewModel.ErrorMessage));

            var successLabel = new Label { TextColor = Colors.Green };
            successLabel.SetBinding(IsVisibleProperty, nameof(MyAccountViewModel.ShowSuccessMsg));
            successLabel.SetBinding(Label.TextProperty, nameof(MyAccountViewModel.SuccessMessage));

            var busyIndicator = new ActivityIndicator();
            // Binding both IsRunning and IsVisible to IsBusy hides the indicator entirely when
            // idle instead of leaving an empty gap.
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(MyAccountViewModel.IsBusy), BindingMode.TwoWay);
            busyIndicator.SetBinding(IsVisibleProperty, nameof(MyAccountViewModel.IsBusy), BindingMode.TwoWay);

            var updateButton = new Button { Text = "Update" };
            // Update and Remove share the CanRegister flag, so both are disabled together whenever
            // the view model clears it.
            updateButton.SetBinding(IsEnabledProperty, nameof(MyAccountViewModel.CanRegister));
            updateButton.SetBinding(Button.CommandProperty, nameof(MyAccountViewModel.UpdateCommand));

            var removeButton = new Button { Text = "Remove" };
            removeButton.SetBinding(IsEnabledProperty, nameof(MyAccountViewModel.CanRegister));
            removeButton.SetBinding(Button.CommandProperty, nameof(MyAccountViewModel.RemoveCommand));

            var upgradeToPatientButton = new Button { Text = "Upgrade to patient" };
            upgradeToPatientButton.SetBinding(IsVisibleProperty, nameof(MyAccountViewModel.ShowUpgradeToPatient));
            upgradeToPatientButton.SetBinding(Button.CommandProperty, nameof(MyAccountViewModel.UpgradeToPatientCommand));

            // The children are listed in display order, top to bottom. The ScrollView lets the
            // long form scroll on small screens.
            Content = new ScrollView
            {
                Content = new VerticalStackLayout
                {
                    Padding = 16,
                    Spacing = 8,
                    Children =
                    {
                        firstNameEntry,
                        lastNameEntry,
                        emailEntry,
                        phoneEntry,
                        diabetesTypePicker,
                        glucoseUnitPicker,
                        dateOfBirthPicker,
                        countryPicker,
                        cityEntry,
                        stateEntry,
                        zipEntry,
                        editPasswordButton,
                        passwordSection,
                        optionsView,
                        errorLabel,
                        successLabel,
                        busyIndicator,
                        updateButton,
                        removeButton,
                        upgradeToPatientButton
                    }
                }
            };
        }
    }
}
