/*
 * Entity Framework entity mapped to Contacts.Customer that shares its key with Contact. ID is both
 * the primary key and the foreign key and is not generated, so it must be set to an existing
 * contact's ID, allowing at most one customer per contact.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Customer")]
	public class Customer : ICustomer
	{
		[Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
		[ForeignKey("Contact")]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		public virtual Contact Contact { get; set; }
	}
}
