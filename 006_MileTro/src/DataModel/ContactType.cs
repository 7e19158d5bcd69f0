/*
 * Defines a lookup entry for classifying contacts, stored in Contacts.ContactType. It holds the
 * shared bookkeeping columns (key, created and updated stamps, Active flag) plus a name, a display
 * name, a free-text description and an optional sort position. It holds no references to other
 * entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.ContactType")]
	public class ContactType : IContactType
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Contacts.ContactType.ContactTypeID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Contacts.ContactType.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Contacts.ContactType.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Contacts.ContactType.UpdatedDate
		[Index]
		public bool Active { get; set; } // Contacts.ContactType.Active

		// ITypableBase

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Contacts.ContactType.Name (length: 256)

		/// <summary>
		/// No StringLength is given, so Description is not length-limited by the model. Name and
		/// DisplayName, by contrast, are capped at 256 characters and indexed.
		/// </summary>
		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; } // Contacts.ContactType.Description (length: 2147483647)

		[StringLength(256), StringIsUnicode(false), Index]
		public string DisplayName { get; set; } // Contacts.ContactType.DisplayName (length: 256)

		[Index]
		public int? SortOrder { get; set; } // Contacts.ContactType.SortOrder
	}
}
