/*
 * Defines one customer priority level as a lookup row in Contacts.CustomerPriority. It has the
 * same columns as the other typed lookup tables: bookkeeping fields, a name and display name, a
 * description and an optional SortOrder.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.CustomerPriority")]
	public class CustomerPriority : ICustomerPriority
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Contacts.CustomerPriority.CustomerPriorityID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Contacts.CustomerPriority.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Contacts.CustomerPriority.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Contacts.CustomerPriority.UpdatedDate
		[Index]
		public bool Active { get; set; } // Contacts.CustomerPriority.Active

		// ITypableBase

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Contacts.CustomerPriority.Name (length: 256)

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; } // Contacts.CustomerPriority.Description (length: 2147483647)

		[StringLength(256), StringIsUnicode(false), Index]
		public string DisplayName { get; set; } // Contacts.CustomerPriority.DisplayName (length: 256)

		/// <summary>
		/// SortOrder is nullable, so a level may have no position. A query ordering by it must
		/// decide where null rows go; in ascending order SQL Server sorts nulls first.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; } // Contacts.CustomerPriority.SortOrder
	}
}
