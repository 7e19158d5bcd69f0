/*
 * Backs the pending invitations page: the invitations the user sent (a patient may cancel them)
 * or received (the user accepts or declines them).
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FENLAZO.I18N;
using MileTro.Models;
using MobileShared;
using System.Collections.ObjectModel;

namespace FENLAZO;

public partial class PendingInvitesPageViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(PendingInvitesPageViewModel));

    public ObservableCollection<PendingInviteModel> Invitations { get; } = new ObservableCollection<PendingInviteModel>();

    public bool IsPatient => UserManager.GetInstance().IsPatient;

    /// <summary>
    /// Remembers which list was loaded last, so cancelling or answering reloads that same list.
    /// </summary>
    bool showSent;

    public async void FetchData(bool showSentInvites)
    {
        await FetchDataAsync(showSentInvites);
    }

    public async Task FetchDataAsync(bool showSentInvites)
    {
        showSent = showSentInvites;
        var query = QueryManager.GetInstance();
        // True reads the invitations the user sent; false reads the ones the user received.
        var invites = showSentInvites ? await query.GetSentInvitations() : await query.GetReceivedInvitations();
        // The list is cleared only after the read succeeds, so a failed read leaves the old items
        // visible.
        Invitations.Clear();
        foreach (var invite in invites)
        {
            // A sent invitation shows its receiver, a received one its sender.
            string name = showSentInvites ? $"{invite.ReceiverFirstName} {invite.ReceiverLastName}" : $"{invite.SenderFirstName} {invite.SenderLastName}";
            string status = invite.Status ?? string.Empty;
            // When both names are missing, the interpolated name is " ", which counts as
            // whitespace, so the receiver's or sender's e-mail is shown instead. StatusText looks
            // the status up as a resource key and falls back to the raw status.
            Invitations.Add(new PendingInviteModel
            {
                ID = invite.AccountUserID,
                Name = string.IsNullOrWhiteSpace(name) ? (showSentInvites ? invite.ReceiverEmail : invite.SenderEmail) ?? string.Empty : name.Trim(),
                Status = status,
                StatusText = AppResources.ResourceManager.GetString(status, AppResources.Culture) ?? status,
            });
        }
    }

    /// <summary>Asks, then cancels a sent invitation.</summary>
    public async void CancelInvite(int id)
    {
        // Answering no leaves the invitation untouched.
        if (!await UIService.MainPage.DisplayAlert(AppResources.msgLevelInfo, AppResources.sharingConfirmMsg, AppResources.yesButton, AppResources.noButton))
        {
            return;
        }
        await CancelInviteAsync(id);
    }

    public async Task<bool> CancelInviteAsync(int id)
    {
        // The list is reloaded whether or not the server reports success, so it reflects the
        // server's current state either way.
        bool cancelled = await QueryManager.GetInstance().CancelInvitation(new CancelInviteModel { AccountUserID = id });
        logger.Info($"Cancel invitation {id}: {cancelled}");
        await FetchDataAsync(showSent);
        return cancelled;
    }

    /// <summary>Asks whether to accept the received invitation, and answers it.</summary>
    public async void AnswerInvite(int id)
    {
        // Both answers are sent: yes accepts the invitation and no declines it, so this dialog
        // cannot be dismissed without answering.
        bool accepted = await UIService.MainPage.DisplayAlert(AppResources.msgLevelInfo, AppResources.sharingRequestConfirmMsg, AppResources.yesButton, AppResources.noButton);
        await AnswerInviteAsync(id, accepted);
    }

    public async Task<bool> AnswerInviteAsync(int id, bool accepted)
    {
        // As with cancelling, the list is reloaded whatever the result.
        bool answered = await QueryManager.GetInstance().AnswerInvitation(new AnswerInviteModel { AccountUserID = id, Accepted = accepted });
        logger.Info($"Answer invitation {id} {accepted}: {answered}");
        await FetchDataAsync(showSent);
        return answered;
    }
}
