/*
 * Defines a named group of users in Contacts.Group. Membership is held in UserGroup rows, reached
 * through the UserGroups collection. The constructor seeds that collection as an empty set so
 * members can be added to a new group before saving. UserID is an optional link to a single User.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Group")]
	public class Group : IGroup
	{
		public Group()
		{
			userGroups = new HashSet<UserGroup>();
		}

		// INameableBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Contacts.Group.GroupID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Contacts.Group.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Contacts.Group.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Contacts.Group.UpdatedDate
		[Index]
		public bool Active { get; set; } // Contacts.Group.Active

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Contacts.Group.Name (length: 256)

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; } // Contacts.Group.Description (length: 2147483647)

		private ICollection<UserGroup> userGroups;
		/// <summary>
		/// UserGroups is not virtual, so Entity Framework cannot lazy-load it. Reading it without
		/// Include or explicit loading may see only the empty set from the constructor.
		/// </summary>
		public ICollection<UserGroup> UserGroups
		{
			get { return userGroups; }
			set { userGroups = value; }
		}

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(User))]
		public int? UserID { get; set; } // Contacts.Group.UserID
		public virtual User User { get; set; } // FK_Contacts.Group_Contacts.User_UserID
	}
}
