/*
 * Holds one purchase order status row for Purchasing.PurchaseOrderStatus, with the same columns as
 * the subscription lookups: an identity key, a custom key, audit dates, an active flag, names and
 * an optional sort order.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Purchasing.PurchaseOrderStatus" )]
	public class PurchaseOrderStatus : IPurchaseOrderStatus
	{
		/// <summary>
		/// The database generates this value on insert, so any value set beforehand is not sent,
		/// and the stored identity is read back after SaveChanges.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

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
