/*
 * Builds the page from its XAML layout, then binds it to a new invitation view model.
 */
using System.Runtime;

#pragma warning disable 1591

namespace FENLAZO {
    /// <summary>
    /// NewInvitePage
    /// </summary>
    public partial class NewInvitePage : global::Microsoft.Maui.Controls.ContentPage {
        
        public NewInvitePage() {
            this.InitializeComponent();
            // Each page instance gets its own view model, so page state is not shared.
            this.BindingContext = new NewInvitationViewModel();
        }
    }
}
