/*
 * Holds one subscription type row for the Payments.SubscriptionType table, with the same key,
 * audit, name and ordering columns as the status lookups.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Payments.SubscriptionType" )]
	public class SubscriptionType : ISubscriptionType
	{
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// This column is required and typed smalldatetime, so it must be set to a date between
		/// 1900 and 2079 before saving, because the default DateTime value is rejected.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public System.DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }
		
		
		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }
		
		
		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string DisplayName { get; set; }

		/// <summary>
		/// Because it is nullable, a type can be stored with no sort position at all.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }
	}
}
