/*
 * Links one User to one Group as a membership row in Contacts.UserGroup. The row has its own
 * identity key rather than a composite of the two IDs. Both UserID and GroupID are required, and
 * these rows are what a Group's UserGroups collection holds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.UserGroup")]
	public class UserGroup : IUserGroup
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Contacts.UserGroup.UserGroupID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Contacts.UserGroup.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Contacts.UserGroup.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Contacts.UserGroup.UpdatedDate
		[Index]
		public bool Active { get; set; } // Contacts.UserGroup.Active

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(User))]
		public int UserID { get; set; } // Contacts.UserGroup.UserID
		public virtual User User { get; set; } // FK_Contacts.UserGroup_Contacts.User_UserID

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Group))]
		public int GroupID { get; set; } // Contacts.UserGroup.GroupID
		public virtual Group Group { get; set; } // FK_Contacts.UserGroup_Contacts.Group_GroupID
		
		/// <summary>
		/// LastSeenDate is nullable and stored as smalldatetime, so it is null until set and keeps
		/// only minute precision.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime? LastSeenDate { get; set; } // Contacts.UserGroup.LastSeenDate
		
	}
}
