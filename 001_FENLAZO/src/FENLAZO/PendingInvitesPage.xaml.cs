/*
 * Lists pending invites and acts on a tapped one, with behaviour split on whether the view model
 * reports a patient user. Patients use a picker where index 0 shows sent invites, which a tap
 * cancels, and other indexes show received invites, which a tap answers. Support users get the
 * picker hidden and only received invites. Data is refetched on every appearance and, for
 * patients, on each picker change.
 */
using System;
using Microsoft.Maui.Controls;

namespace FENLAZO {
    public partial class PendingInvitesPage : ContentPage {

        private readonly PendingInvitesPageViewModel ViewModel;

        public PendingInvitesPage() {
            InitializeComponent();
            // The view model must be assigned before the branch below reads IsPatient from it.
            BindingContext = ViewModel = new PendingInvitesPageViewModel();

            // Patient Side
            if (ViewModel.IsPatient) {
                SupportPicker.SelectedIndex = 0; // selects sent invites by default (can be cancelled)
            } else { // Support Side
                SupportPicker.IsVisible = false; // picker not needed, as only receiced invites are displayed
            }
        }

        protected override void OnAppearing() {
            // Patient Side
            if (ViewModel.IsPatient) {
                var selectedIndex = SupportPicker.SelectedIndex;
                var showSentInvites = selectedIndex == 0;

                ViewModel.FetchData(showSentInvites);
            } else { // Support Side
                ViewModel.FetchData(false); // only fetch receiced invites
            }
        }

        private void Handle_ItemSelected(object sender, SelectionChangedEventArgs e) {

            var showSentInvites = false;

            if (ViewModel.IsPatient) {
                // The picker is read on every tap, so the action follows the list currently shown.
                showSentInvites = SupportPicker.SelectedIndex == 0;
            }

            if (ListView.SelectedItem == null)
                return;

            var invite = (PendingInviteModel)ListView.SelectedItem;

            if (showSentInvites) {
                ViewModel.CancelInvite(invite.ID);
            } else {
                ViewModel.AnswerInvite(invite.ID);
            }

            // Clearing the selection lets the same invite be tapped again; a call with nothing
            // selected returns at the null check.
            ListView.SelectedItem = null;
        }

        // Note: only patient logic
        private void Handle_SelectedIndexChanged(object sender, EventArgs e) {
            var showSentInvites = SupportPicker.SelectedIndex == 0;

            ViewModel.FetchData(showSentInvites);
        }
    }
}
