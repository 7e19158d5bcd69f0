/*
 * Backs the members page: a patient's support team (/AccountUser/MySupportTeam) or the patients
 * the user supports (/AccountUser/UsersISupport); removing a team member, inviting a new one, and
 * opening a supported patient's data.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FENLAZO.I18N;
using MileTro.Models;
using MobileShared;
using System.Collections.ObjectModel;

namespace FENLAZO;

public partial class MembersViewModel : ObservableObject
{
    private static readonly ILogger logger = ILogger.Create(nameof(MembersViewModel));

    public ObservableCollection<PeopleModel> People { get; } = new ObservableCollection<PeopleModel>();

    public bool IsPatient => UserManager.GetInstance().IsPatient;

    [ObservableProperty]
    private bool isBusy;

    /// <summary>Lists the support team (supportTeam true) or the people the user supports.</summary>
    public async void FetchData(bool supportTeam)
    {
        await FetchDataAsync(supportTeam);
    }

    public async Task FetchDataAsync(bool supportTeam)
    {
        IsBusy = true;
        try
        {
            var query = QueryManager.GetInstance();
            List<UserModel> users = supportTeam ? await query.GetSupportTeam() : await query.GetPeopleISupport();
            People.Clear();
            foreach (var user in users)
            {
                People.Add(ToPeople(user));
            }
        }
        finally
        {
            IsBusy = false;
        }
    }

    static PeopleModel ToPeople(UserModel user)
    {
        string type = user.TypeName ?? string.Empty;
        return new PeopleModel
        {
            ID = user.ID ?? 0,
            Name = $"{user.ContactFirstName ?? user.Contact?.FirstName} {user.ContactLastName ?? user.Contact?.LastName}".Trim(),
            Email = user.ContactEmail ?? user.Contact?.Email1 ?? string.Empty,
            Type = type,
            TypeText = AppResources.ResourceManager.GetString(type, AppResources.Culture) ?? type,
        };
    }

    /// <summary>Asks, then removes the member from the patient's support team.</summary>
    public async void RemoveSupportTeamMember(int id)
    {
        if (!await UIService.MainPage.DisplayAlert(AppResources.msgLevelInfo, AppResources.sharingRemoveTeamTipMsg, AppResources.yesButton, AppResources.noButton))
        {
            return;
        }
        await RemoveSupportTeamMemberAsync(id);
    }

    public async Task<bool> RemoveSupportTeamMemberAsync(int id)
    {
        bool removed = await QueryManager.GetInstance().RemoveSupportTeamMember(new RemoveSupportTeamMemberModel { SupportMemberUserID = id });
        logger.Info($"Remove support team member {id}: {removed}");
        if (removed)
        {
            await FetchDataAsync(true);
        }
        return removed;
    }

    /// <summary>Shows the supported patient's data pages.</summary>
    public void DisplayPatientDatas(PeopleModel people)
    {
        PatientDataPage.Open(people);
    }

    [RelayCommand]
    async Task NewInvite()
    {
        await Shell.Current.Navigation.PushAsync(new NewInvitePage());
    }
}
