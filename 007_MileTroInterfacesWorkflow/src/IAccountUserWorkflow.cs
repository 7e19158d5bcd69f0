/*
 * Declares the account user workflow: the shared generic base contracts over the account user
 * types, plus invitation and support-team operations that take user models or integer user and
 * account user IDs. Invitations come as a create, two pending-list queries split by sent and
 * received, an answer, a cancel and a sender lookup. The remaining members list, remove or read
 * data across support relationships.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountUserWorkflow : IWorkflowForBases<IAccountUserModel, IAccountUserSearchModel, IAccountUser, AccountUser>, IWorkflowBaseHasAll<IAccountUserModel, IAccountUserSearchModel, IAccountUser, AccountUser>, IWorkflowBaseHasMaps<AccountUser, IAccountUserModel>, IWorkflowHasCache<IAccountUserModel>, IWorkflowBaseHasGet<IAccountUserModel, IAccountUserSearchModel>, IWorkflowBaseHasCreateUpdate<IAccountUserModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		bool CreateInvitation(IUserModel currentUser, IUserModel invitee);
		List<IAccountUserInviteModel> GetSentPendingInvitations(IUserModel currentUser);
		List<IAccountUserInviteModel> GetReceivedPendingInvitations(IUserModel currentUser);
		/// <summary>
		/// The accepted flag selects between the two answers, so one method serves both acceptance
		/// and refusal.
		/// </summary>
		bool AnswerInvitation(int userID, int accountUserID, bool accepted);
		bool CancelSentInvitation(int userID, int accountUserID);
		IUserModel GetInvitationSender(int accountUserID);
		List<IUserModel> GetMySupportTeam(IUserModel currentUser);
		List<IUserModel> UsersISupport(IUserModel currentUser);
		bool RemoveSupportTeamMember(IUserModel currentUser, int supportMemberUserID);
		/// <summary>
		/// The start and end DateTime bound the period, and the integer userID names whose data is
		/// read; the requesting user model is passed alongside.
		/// </summary>
		IDashboardModel ViewDataOfSupportedUser(IUserModel currentUser, DateTime start, DateTime end, int userID);

	}
}
