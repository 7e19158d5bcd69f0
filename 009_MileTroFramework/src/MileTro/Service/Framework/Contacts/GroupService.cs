/*
 * Declares the ServiceStack request messages for the /Group endpoints: assigning and removing
 * patients by group name, listing patients and groups, finding a group by name, and creating,
 * updating and deleting groups. Each class binds one route and verb, and IReturn<T> fixes the
 * response type that typed clients expect. Create, Update, Delete and the WithUsers variants
 * inherit GroupModel, so their body is a whole group, plus a list of user IDs for the variants.
 * The last two delete requests carry [Authenticate], so ServiceStack refuses callers without an
 * authenticated session.
 */
using System.Collections.Generic;
using ServiceStack;
using MileTro.Framework;
using MileTro.Models;

namespace MileTro.Service.Framework.Contacts
{
    /// <summary>
    /// The group is picked by its name, not an ID, and UserID names the patient to add.
    /// </summary>
    [Route("/Group/AssignPatientToGroup", "POST", Summary = "Add user to group")]
    public class AssignPatientToGroup : IReturn<bool>
    {
        [ApiMember(Name = "GroupName", IsRequired = true, ParameterType = "body", DataType = "string", Description = "Name of group to add to")]
        public string GroupName { get; set; }

        [ApiMember(Name = "UserID", IsRequired = true, ParameterType = "body", DataType = "int", Description = "id of user being added to group")]
        public int UserID { get; set; }
    }

    [Route("/Group/RemovePatientFromGroup", "POST", Summary = "Remove user from group")]
    public class RemovePatientFromGroup : IReturn<bool>
    {
        [ApiMember(Name = "GroupName", IsRequired = true, ParameterType = "body", DataType = "string", Description = "Name of group to add to")]
        public string GroupName { get; set; }

        [ApiMember(Name = "UserID", IsRequired = true, ParameterType = "body", DataType = "int", Description = "id of user being added to group")]
        public int UserID { get; set; }
    }

    /// <summary>
    /// Inherits UserSearchModel's search fields as the POST body and answers with UserPagedResults.
    /// </summary>
    [Route("/Group/GetListOfPatients", "POST", Summary = "List of patients currently in the hcp's default group")]
    public class GetListOfPatients : UserSearchModel, IReturn<UserPagedResults>
    {
    }

    [Route("/Group/GetListOfGroups", "GET", Summary = "List of Groups Currently owned by this user")]
    public class GetListOfGroups : IReturn<List<GroupModel>>
    {
    }

    [Route("/Group/GetGroupByName", "Post", Summary = "Get Group By Name for current user")]
    public class GetGroupByName : IReturn<GroupModel>
    {
        [ApiMember(Name = "GroupName", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "Name of group to searhc for")]
        public string GroupName { get; set; }
    }

    [Route("/Group/Create", "Post", Summary = "Create Group")]
    public class Create : GroupModel, IReturn<GroupModel>
    {
    }

    [Route("/Group/Update", "Post", Summary = "Update Group")]
    public class Update : GroupModel, IReturn<GroupModel>
    {
    }

    [Route("/Group/Delete", "Post", Summary = "Delete Group")]
    public class Delete : GroupModel, IReturn<GroupModel>
    {
    }

    [Route("/Group/CreateWithUsers", "Post", Summary = "List of Groups Currently owned by this user")]
    public class CreateWithUsers : GroupModel, IReturn<GroupModel>
    {
        /// <summary>
        /// A body without UserIDs leaves the list null, while an empty list is a distinct value.
        /// </summary>
        [ApiMember(Name = "UserIDs", IsRequired = true, ParameterType = "body", DataType = "List<int>", Description = "List of users to add immediately to the group upon creation")]
        public List<int> UserIDs { get; set; }
    }

    [Route("/Group/UpdateWithUsers", "Post", Summary = "List of Groups Currently owned by this user")]
    public class UpdateWithUsers : GroupModel, IReturn<GroupModel>
    {
        [ApiMember(Name = "UserIDs", IsRequired = true, ParameterType = "body", DataType = "List<int>", Description = "List of users to add immediately to the group upon creation")]
        public List<int> UserIDs { get; set; }
    }

    [Route("/Group/GetPatientHCPS", "GET", Summary = "List of Groups Currently owned by this user")]
    public class GetPatientHCPS : IReturn<List<PatientHCPForMobile>>
    {
    }
    
    /// <summary>
    /// The {ID} segment of the URL fills the inherited ImplementsID.ID, which is declared as a path
    /// parameter.
    /// </summary>
    [Authenticate]
    [Route("/Group/{ID}/Delete", "POST", Summary = "Use to Delete a user")]
    public class DeleteGroup : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// The {Key} segment fills ImplementsKey.Key. The trailing literal /Key keeps this route apart
    /// from /Group/{ID}/Delete, which would otherwise match the same URLs.
    /// </summary>
    [Authenticate]
    [Route("/Group/{Key}/Delete/Key", "POST", Summary = "Use to Delete a user")]
    public class DeleteGroupByKey : ImplementsKey, IReturn<bool>
    {
    }
}
