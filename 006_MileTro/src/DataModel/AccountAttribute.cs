/*
 * Attaches one AttributeValue to an account as a row in Accounts.AccountAttribute. The owning
 * Account lists these rows in its Attributes collection. SortOrder is nullable, so a row may carry
 * no position.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Accounts.AccountAttribute" )]
	public class AccountAttribute : IAccountAttribute
	{
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128)]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		public int? SortOrder { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "AttributeValue" )]
		public int AttributeValueID { get; set; }

		[ForceMapListing]
		public virtual AttributeValue AttributeValue { get; set; }

		/// <summary>
		/// The account end is named Master, and the ForeignKey attribute names that property by
		/// string. Renaming one means renaming the other.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Master" )]
		public int MasterID { get; set; }
		public virtual Account Master { get; set; }
	}
}
