/*
 * Declares the ServiceStack request messages for the /AccountUser endpoints: sending, listing,
 * answering and cancelling invitations, listing a user's support team or the users they support,
 * removing a member, and fetching a supported user's readings. Each class binds one route and HTTP
 * verb. Its IReturn<T> tells typed clients which response to deserialize: a bool, a list of models
 * or a DashboardModel. Classes with no properties send an empty request.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Service.Framework.Accounts
{
    /// <summary>
    /// Inherits every UserModel property, so the posted body takes UserModel's shape; the reply is
    /// a bool.
    /// </summary>
    [Route("/AccountUser/SendInvitation", "POST", Summary = "Send invitation to user")]
    public class SendInvitation : UserModel, IReturn<bool>
    {
    }

    [Route("/AccountUser/GetSentPendingInvitations", "GET", Summary = "List of pending invitations current user sent")]
    public class GetSentPendingInvitations : IReturn<List<AccountUserInviteModel>>
    {
    }

    [Route("/AccountUser/GetReceivedPendingInvitations", "GET", Summary = "List of pending invitations current user received")]
    public class GetReceivedPendingInvitations : IReturn<List<AccountUserInviteModel>>
    {
    }

    [Route("/AccountUser/AnswerInvitation", "POST", Summary = "Answer invitation")]
    public class AnswerInvitation : IReturn<bool>
    {
        /// <summary>
        /// Both fields are read from the POST body and are value types, so a missing AccountUserID
        /// stays 0 and a missing Accepted stays false, which reads as a decline.
        /// </summary>
        [ApiMember(Name = "AccountUserID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Account User ID")]
        public int AccountUserID { get; set; }

        [ApiMember(Name = "Accepted", IsRequired = true, DataType = "bool", ParameterType = "body", Description = "Accepted or declined")]
        public bool Accepted { get; set; }
    }

    [Route("/AccountUser/CancelSentInvitation", "POST", Summary = "Answer invitation")]
    public class CancelSentInvitation : IReturn<bool>
    {
        /// <summary>
        /// Identifies the sent invitation by the same AccountUserID key that AnswerInvitation
        /// takes.
        /// </summary>
        [ApiMember(Name = "AccountUserID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Account User ID")]
        public int AccountUserID { get; set; }
    }

    [Route("/AccountUser/MySupportTeam", "GET", Summary = "List of people who supports me")]
    public class GetMySupportTeam : IReturn<List<UserModel>>
    {
    }

    [Route("/AccountUser/UsersISupport", "GET", Summary = "List of people who I support ")]
    public class GetUsersISupport : IReturn<List<UserModel>>
    {
    }

    [Route("/AccountUser/RemoveSupportTeamMember", "POST", Summary = "Remove someone who supports user")]
    public class RemoveSupportTeamMember : IReturn<bool>
    {
        [ApiMember(Name = "SupportMemberUserID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Account User ID")]
        public int SupportMemberUserID { get; set; }
    }

    /// <summary>
    /// Uses POST, so the date range and the user go in the body. Because all three are value types,
    /// an omitted Start or End stays DateTime.MinValue and an omitted UserID stays 0.
    /// </summary>
    [Route("/AccountUser/GetSupportedUserReadings", "POST", Summary = "Get All Accounts")]
    public class GetSupportedUserReadings : IReturn<DashboardModel>
    {
        [ApiMember(Name = "Start", IsRequired = true, ParameterType = "body", DataType = "DateTime", Description = "Start date")]
        public DateTime Start { get; set; }

        [ApiMember(Name = "End", IsRequired = true, ParameterType = "body", DataType = "DateTime", Description = "end date")]
        public DateTime End { get; set; }

        [ApiMember(Name = "UserID", IsRequired = true, ParameterType = "body", DataType = "int", Description = "user id")]
        public int UserID { get; set; }
    }
}
