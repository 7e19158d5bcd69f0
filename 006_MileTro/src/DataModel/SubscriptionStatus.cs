/*
 * Holds one subscription status row, mapped by Entity Framework to the Payments.SubscriptionStatus
 * table; the class has only properties, so reading and saving happen through a context elsewhere.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Payments.SubscriptionStatus" )]
	public class SubscriptionStatus : ISubscriptionStatus
	{
		/// <summary>
		/// The database assigns this identity value on insert, so a new object keeps 0 until
		/// SaveChanges fills it in.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// SQL Server smalldatetime covers 1900 to 2079 at minute precision, so an unset DateTime
		/// (year 1) fails on save, and 10:15:40 is stored as 10:16.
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

		[Index]
		public int? SortOrder { get; set; }
	}
}
