/*
 * Serves group and patient-list requests for the signed-in user. Groups are looked up by name
 * among the current user's groups. Create and update requests are stamped with the current user's
 * ID before they reach Workflows.Groups. The patient lists are paged by the workflow, which
 * reports total pages and total count through out parameters. The handlers then fill the
 * response's current count and current page from the returned list and the request's paging data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Framework;
using MileTro.Models;

namespace MileTro.Service.Framework.Contacts
{
    public class GroupService : MileTroServiceBase
    {
        #region Patient Assignment

        /// <summary>
        /// This service will add a specified user to a specified group of the current user
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(AssignPatientToGroup request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Get Group
            var currentGroup = Workflows.Groups.GetGroup(request.GroupName, (int)currentUser.ID);

            //Add user to group
            var retResult = Workflows.UserGroups.AddUsertoGroup(request.UserID, currentGroup);

            // Returns what AddUsertoGroup reports. The group was found by name among the current
            // user's own groups, and the (int) cast above throws when the session has no ID.
            return retResult;
        }

        /// <summary>
        /// This service will remove a specified user from a specified Group of the current user
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(RemovePatientFromGroup request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            //Get Group
            var currentGroup = Workflows.Groups.GetGroup(request.GroupName, currentUser.ID.GetValueOrDefault());

            //Remove user from group
            var retResult = Workflows.UserGroups.RemoveUserFromGroup(request.UserID, currentGroup.ID.GetValueOrDefault());

            // Removal is by group ID rather than by group object as in assignment; a group without
            // an ID is passed as 0.
            return retResult;
        }

        #endregion

        #region Groups

        /// <summary>
        /// The paging shell comes from GetPagedResults with asListing false, and its Results and
        /// totals are then replaced with the workflow's patient list; a missing user ID is sent as
        /// 0.
        /// </summary>
        public UserPagedResults Any(GetListOfPatients request)
        {
            var totalPages = 0;
            var totalCount = 0;

            var currentUser = CurrentUser;

            var retGroup = Workflows.Groups.GetListOfPatients(currentUser.ID ?? 0, request, out totalPages, out totalCount).Cast<UserModel>().ToList();

            var retResults = this.GetPagedResults(request, false);
            retResults.Results = retGroup;
            retResults.TotalPages = totalPages;
            retResults.TotalCount = totalCount;

            retResults.CurrentCount = retResults.Results.Count;
            // CurrentCount is this page's size and CurrentPage echoes StartIndex, or 1 when no
            // paging was sent; for example 10 items of a TotalCount of 45.
            retResults.CurrentPage = request.Paging?.StartIndex ?? 1;

            return retResults;
        }

        public GroupModel Any(GetGroupByName request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            var group = Workflows.Groups.GetGroup(request.GroupName, currentUser.ID.GetValueOrDefault());

            return (GroupModel)group;
        }

        public PagedResults<FENLAZOPatientModel> Any(GetHCPPatients request)
        {
            var totalPages = 0;
            var totalCount = 0;

            var currentUser = CurrentUser;
            // Unlike the other handlers here, this one rejects a missing session or ID up front
            // with an explicit error.
            if ((currentUser == null) || (currentUser.ID == null))
            {
                throw new InvalidOperationException("Error : user needs to be logged in");
            }
            // A null or empty GroupName is rewritten to "all" on the request itself, before the
            // workflow reads it.
            request.GroupName = String.IsNullOrEmpty(request.GroupName) ? "all" : request.GroupName;

            var retGroup = Workflows.Groups.GetHCPPatients((int)currentUser.ID, request, out totalPages, out totalCount).Cast<FENLAZOPatientModel>().ToList();
            // The response is built directly here, without GetPagedResults.
            var retResults = new FENLAZOPatientPagedResults { Results = retGroup, TotalPages = totalPages, TotalCount = totalCount };

            retResults.CurrentCount = retResults.Results.Count;
            retResults.CurrentPage = request.Paging?.StartIndex ?? 1;

            return retResults;
        }

        public List<GroupModel> Any(GetListOfGroups request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            // .Value throws InvalidOperationException when the session has no ID.
            var retGroup = Workflows.Groups.GetListOfGroups(currentUser.ID.Value).Cast<GroupModel>().ToList();

            return retGroup;
        }

        public GroupModel Any(Create request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            // Any UserID the client sent is overwritten, so the workflow receives the caller's ID;
            // the same step is repeated in the three handlers below.
            request.UserID = currentUser.ID.Value;

            return (GroupModel)Workflows.Groups.Create(request);
        }

        public GroupModel Any(Update request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            request.UserID = currentUser.ID.Value;

            return (GroupModel)Workflows.Groups.Update(request);
        }

        public GroupModel Any(CreateWithUsers request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            request.UserID = currentUser.ID.Value;

            // The member user IDs are passed separately from the group model.
            return (GroupModel)Workflows.Groups.CreateWithUsers(request, request.UserIDs);
        }

        public GroupModel Any(UpdateWithUsers request)
        {
            //Get Current User;
            var currentUser = CurrentUser;

            request.UserID = currentUser.ID.Value;

            return (GroupModel)Workflows.Groups.UpdateWithUsers(request, request.UserIDs);
        }

        public List<PatientHCPForMobile> Any(GetPatientHCPS request)
        {
            // A session without an ID is sent as 0.
            int currentUserID = CurrentUser.ID.GetValueOrDefault();
            var retHCPS = Workflows.Groups.GetHCPs(currentUserID).Cast<PatientHCPForMobile>().ToList();

            return retHCPS;
        }

        public bool Any(DeleteGroup request)
        {
            return Workflows.Groups.Delete(request.ID);
        }

        public bool Any(DeleteGroupByKey request)
        {
            return Workflows.Groups.Delete(request.Key);
        }

        public GroupModel Any(Delete request)
        {
            // The group is read before it is deleted so the response can carry it. The bool from
            // Delete is discarded, and a null ID becomes 0 in both calls.
            var group = (GroupModel)Workflows.Groups.Get(request.ID ?? 0);
            Workflows.Groups.Delete(request.ID ?? 0);
            return group;
        }

        #endregion
    }
}
