/*
 * Adds individual-person details to an existing Contact, stored in Contacts.Individual. Its ID is
 * not database-generated and doubles as the foreign key to Contact. Each Individual therefore
 * shares its Contact's key, there is at most one per Contact, and ID must be set before insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Individual")]
	public class Individual : IIndividual
	{
		// IHaveAContactWithSameIDBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
		[ForeignKey(nameof(Contact))]
		public int ID { get; set; } // Contacts.Individual.IndividualID (Primary key)
		public virtual Contact Contact { get; set; } // FK_Contacts.Individual_Contacts.Contact

		// IBase

		[StringLength(128), StringIsUnicode(false)]
		public string CustomKey { get; set; } // Contacts.Individual.CustomKey (length: 128)
		public DateTime CreatedDate { get; set; } // Contacts.Individual.CreatedDate
		public DateTime? UpdatedDate { get; set; } // Contacts.Individual.UpdatedDate
		public bool Active { get; set; } // Contacts.Individual.Active
	}
}
