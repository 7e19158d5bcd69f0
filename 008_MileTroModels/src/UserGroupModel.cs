/*
 * Links a user to a group, each by ID and by model, with the date the user was last seen. The
 * interface setters cast, so other implementations throw.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
    public class UserGroupModel : BaseModel, IUserGroupModel
    {
        public int UserID { get; set; }
        public UserModel User { get; set; }
        IUserModel IUserGroupModel.User { get { return User; } set { User = (UserModel)value; } }

        public int GroupID { get; set; }
        public GroupModel Group { get; set; }
        IGroupModel IUserGroupModel.Group { get { return Group; } set { Group = (GroupModel)value; } }

        public DateTime? LastSeenDate { get; set; }
    }
}
