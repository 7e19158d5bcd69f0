/*
 * Maps account types to the AccountType table in the Accounts schema as an Entity Framework
 * entity, with a database-generated key, indexed lookup columns and an ordering value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Accounts.AccountType")]
	public class AccountType : Interfaces.DataModel.IAccountType
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <summary>
		/// smalldatetime keeps only minute precision, and the default DateTime value lies outside
		/// its range, so this must be set before the row is saved.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		[Index]
		public bool Active { get; set; }
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string DisplayName { get; set; }
		[Index]
		public int? SortOrder { get; set; }
	}
}
