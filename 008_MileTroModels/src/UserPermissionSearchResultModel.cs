/*
 * Result row that repeats every field of the grant model and implements the result-row interface
 * imported here.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class UserPermissionSearchResultModel : BaseModel, IUserPermissionSearchResultModel
	{
		public int ContactsUserPermissionID { get; set; }
		public int ContactsUserID { get; set; }
		public int SystemToolID { get; set; }
		/// <summary>
		/// The only field the grant model lacks: the tool's name.
		/// </summary>
		public string SystemToolName { get; set; }
		public bool IsDeleted { get; set; }
		public bool HasPermission { get; set; }
	}
}
