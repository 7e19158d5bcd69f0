/*
 * Handles the invitation and support-team requests of the signed-in user. Each handler reads the
 * current user and passes the work to Workflows.AccountUsers. Sending, accepting and removing then
 * follow up with an email through a NotificationController built on the same Workflows. The email
 * is sent only after the workflow call has run, so the stored change comes first and the email
 * second. List handlers cast the workflow's items to the response model types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Framework;
using MileTro.Models;

namespace MileTro.Service.Framework.Accounts
{
    public class AccountUserService : MileTroServiceBase
    {
        public bool Any(SendInvitation request)
        {
            // Loads the full user record because the type name and contact names are needed below;
            // a session without an ID is looked up as 0.
            var currentUser = Workflows.Users.Get(CurrentUser.ID.GetValueOrDefault());
            var currentUserType = currentUser.Type.Name;

            var toReturn = Workflows.AccountUsers.CreateInvitation(currentUser, request);            

            var notificationController = new MileTro.Controller.NotificationController(Workflows);

            // Only a type name of exactly "Patient" gets the patient-to-HCP email; every other
            // type name gets the HCP-to-patient email. The result of CreateInvitation does not
            // change which email is sent or whether one is sent.
            if (currentUserType == "Patient") {     // Sent from patient to HCP
                notificationController.SendInvitationFromPatientNotification(currentUser.ContactFirstName, currentUser.ContactLastName, request.ContactEmail);
            } else {      // Sent from HCP to Patient
                notificationController.SendInvitationFromHCPNotification(currentUser.ContactFirstName, currentUser.ContactLastName, request.ContactEmail);
            }             

            return toReturn;
        }

        /// <summary>
        /// Because of the null-conditional before Cast, a null from the workflow comes back as a
        /// null response, not an empty list.
        /// </summary>
        public List<AccountUserInviteModel> Any(GetSentPendingInvitations request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var retModels = Workflows.AccountUsers.GetSentPendingInvitations(currentUser);

            //Return List of Values if not null
            return retModels?.Cast<AccountUserInviteModel>().ToList();
        }

        /// <summary>
        /// Same null pass-through as the sent list, here for invitations addressed to the current
        /// user.
        /// </summary>
        public List<AccountUserInviteModel> Any(GetReceivedPendingInvitations request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var retModels = Workflows.AccountUsers.GetReceivedPendingInvitations(currentUser);

            //Return List of Values if not null
            return retModels?.Cast<AccountUserInviteModel>().ToList();
        }

        public bool Any(AnswerInvitation request)
        {
            // The (int) cast throws InvalidOperationException when the session has no ID, instead
            // of falling back to 0 as the other handlers do.
            var user = Workflows.Users.Get((int)CurrentUser.ID);

            var toReturn = Workflows.AccountUsers.AnswerInvitation(user.ID.GetValueOrDefault(), request.AccountUserID, request.Accepted);

            // Returns early on a failed answer or a decline, so the sender is emailed only when
            // the invitation was both accepted and recorded.
            if(!toReturn || !request.Accepted) return toReturn;
            
            var notificationController = new MileTro.Controller.NotificationController(Workflows);
            // The sender is found from the invitation's AccountUserID after answering. The email
            // goes to the sender's address and names the accepting user by first name.
            var invSender = Workflows.AccountUsers.GetInvitationSender(request.AccountUserID);
            notificationController.SendAcceptInvitationNotification(user.ContactFirstName, invSender.ContactEmail);

            return true;
        }

        public bool Any(CancelSentInvitation request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var ret = Workflows.AccountUsers.CancelSentInvitation(currentUser.ID.GetValueOrDefault(), request.AccountUserID);

            return ret;
        }

        /// <summary>
        /// A null workflow result makes Cast throw ArgumentNullException here, instead of the null
        /// pass-through used by the pending-invitation handlers.
        /// </summary>
        public List<UserModel> Any(GetMySupportTeam request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var retModels = Workflows.AccountUsers.GetMySupportTeam(currentUser);

            //Return List of Values
            return retModels.Cast<UserModel>().ToList();
        }

        public List<UserModel> Any(GetUsersISupport request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var retModels = Workflows.AccountUsers.UsersISupport(currentUser);

            //Return List of Values
            return retModels.Cast<UserModel>().ToList();
        }

        public bool Any(RemoveSupportTeamMember request)
        {
            // Get Current User;
            var currentUser = CurrentUser;  

            // Make Call
            var ret = Workflows.AccountUsers.RemoveSupportTeamMember(currentUser, request.SupportMemberUserID);

            // The email step runs whatever RemoveSupportTeamMember returned. Only a member whose
            // TypeName is exactly "Healthcare Provider" is emailed, and the handler returns the
            // removal result either way.
            var notificationController = new MileTro.Controller.NotificationController(Workflows);

            // Get user from user ID to determine the type of user
            var user = Workflows.Users.Get(request.SupportMemberUserID);

            // Send notification depending on the type of user 
            if (user.TypeName == "Healthcare Provider")
            {
                notificationController.SendRemovalInvitationNotification(currentUser.ContactFirstName, currentUser.ContactLastName, user.ContactEmail);
            }

            return ret;
        }

        public DashboardModel Any(GetSupportedUserReadings request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Make Call
            var ret = Workflows.AccountUsers.ViewDataOfSupportedUser(currentUser, request.Start, request.End, request.UserID);

            // The workflow gets the viewer, the Start and End range and the supported user's ID;
            // the cast throws if it returns a type other than DashboardModel.
            return (DashboardModel)ret;
        }
    }
}
