/*
 * Adds employee details to an existing Contact, stored in Contacts.Employee. It shares the
 * Contact's primary key: ID is not database-generated and is itself the foreign key to Contact, so
 * it must be set to that Contact's ID before insert. Each employee belongs to exactly one Company
 * through the required CompanyID, and may be linked to a Library.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Employee")]
	public class Employee : IEmployee
	{
		// IHaveAContactWithSameIDBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
		[ForeignKey(nameof(Contact))]
		public int ID { get; set; } // Contacts.Employee.EmployeeID (Primary key)
		public virtual Contact Contact { get; set; } // FK_Contacts.Employee_Contacts.Contact

		// IBase

		[StringLength(128), StringIsUnicode(false)]
		public string CustomKey { get; set; } // Contacts.Employee.CustomKey (length: 128)
		/// <summary>
		/// Unlike most entities here, these bookkeeping columns carry no smalldatetime type and no
		/// index, so CreatedDate and UpdatedDate keep the default DateTime mapping.
		/// </summary>
		public DateTime CreatedDate { get; set; } // Contacts.Employee.CreatedDate
		public DateTime? UpdatedDate { get; set; } // Contacts.Employee.UpdatedDate
		public bool Active { get; set; } // Contacts.Employee.Active

		[StringLength(200)]
		public string Title { get; set; } // Contacts.Employee.Title (length: 200)

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Company))]
		public int CompanyID { get; set; } // Contacts.Employee.CompanyID
		public virtual Company Company { get; set; } // FK_Contacts.Employee_Contacts.Company_CompanyID

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Library))]
		public int? LibraryID { get; set; } // Contacts.Employee.LibraryID
		public virtual Library Library { get; set; } // FK_Contacts.Employee_Contacts.Library_LibraryID

	}
}
