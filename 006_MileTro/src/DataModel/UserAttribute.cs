/*
 * Attaches one AttributeValue to a User as a row in Contacts.UserAttribute. MasterID, mapped to
 * the UserID column, points at the owning User, and AttributeValueID points at the chosen value;
 * both links are required. Nothing here prevents the same value from being attached to a user
 * twice.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.UserAttribute")]
	public class UserAttribute : IUserAttribute
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Contacts.UserAttribute.UserAttributeID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Contacts.UserAttribute.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Contacts.UserAttribute.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Contacts.UserAttribute.UpdatedDate
		[Index]
		public bool Active { get; set; } // Contacts.UserAttribute.Active

		/// <summary>
		/// SortOrder is nullable and, unlike in the lookup tables, not indexed; when set, it can
		/// order a user's attributes.
		/// </summary>
		public int? SortOrder { get; set; } // Contacts.UserAttribute.SortOrder

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(AttributeValue))]
		public int AttributeValueID { get; set; } // Contacts.UserAttribute.AttributeValueID
		public virtual AttributeValue AttributeValue { get; set; } // FK_Contacts.UserAttribute_AttributeValue_AttributeValueID

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Master))]
		public int MasterID { get; set; } // Contacts.UserAttribute.UserID
		public virtual User Master { get; set; } // FK_Contacts.UserAttribute_Contacts.User_UserID
	}
}
