using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Models
{
	/// <summary>
	/// Model object representation of a Group
	/// </summary>
	public class GroupModel : NameableBaseModel, IGroupModel
	{
		/// <summary>
		/// Users that a group has in it
		/// </summary>
		public List<UserGroupModel> UserGroups { get; set; }
		List<IUserGroupModel> IGroupModel.UserGroups { get { return UserGroups?.ToList<IUserGroupModel>(); } set { UserGroups = value?.Cast<UserGroupModel>().ToList(); } }

		/// <summary>
		/// UserID for the user that a group belongs to
		/// </summary>
		public int? UserID { get; set; }

		/// <summary>
		/// The user that a group belongs to
		/// </summary>
		public UserModel User { get; set; }
		IUserModel IGroupModel.User { get { return User; } set { User = (UserModel)value; } }
	}
}
