/*
 * Holds one row of a user search result as flat contact fields and the time the record was last
 * updated, with no links to related records.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
	public class UserSearchResultModel : BaseModel, IUserSearchResultModel
	{
		/// <summary>
		/// The only field without a summary; as a plain int, an unset value reads as zero rather
		/// than null.
		/// </summary>
		public int ContactsUserID { get; set; }
		/// <summary>
		/// Last Name of the User
		/// </summary>
		public string LastName { get; set; }
		/// <summary>
		/// First Name of the User
		/// </summary>
		public string FirstName { get; set; }
		/// <summary>
		/// Full Name of the User
		/// </summary>
		public string FullName { get; set; }
		/// <summary>
		/// Name of the Company / Organization
		/// </summary>
		public string Company { get; set; }
		/// <summary>
		/// Email of the User
		/// </summary>
		public string Email { get; set; }
		/// <summary>
		/// Phone of the User
		/// </summary>
		public string Phone { get; set; }
		/// <summary>
		/// Website of the User
		/// </summary>
		public string Website { get; set; }
		/// <summary>
		/// State of the User
		/// </summary>
		public string State { get; set; }
		/// <summary>
		/// Country of the User
		/// </summary>
		public string Country { get; set; }
		/// <summary>
		/// The DateTime when the Record was last updated
		/// </summary>
		public DateTime RecordUpdatedDate { get; set; }
	}
}
