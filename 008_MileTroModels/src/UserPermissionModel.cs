/*
 * Holds one grant row pairing an account ID with a tool ID, plus permission and deleted flags.
 */
namespace MileTro.Models
{
	public class UserPermissionModel : BaseModel, Interfaces.Models.IUserPermissionModel
	{
		public int ContactsUserPermissionID { get; set; }
		public int ContactsUserID { get; set; }
		public int SystemToolID { get; set; }
		public bool HasPermission { get; set; }
		public bool IsDeleted { get; set; }

	}
}
