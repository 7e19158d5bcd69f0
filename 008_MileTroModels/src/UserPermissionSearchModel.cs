/*
 * Narrows a permission search to one account's grants by its ID.
 */
namespace MileTro.Models
{
	public class UserPermissionSearchModel : BaseSearchModel, Interfaces.Models.IUserPermissionSearchModel
	{
		public int ContactsUserID { get; set; }
	}
}
