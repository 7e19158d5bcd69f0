/*
 * Holds one free-on-board term for the Purchasing.FreeOnBoard table. It is a plain lookup with a
 * key, a custom key, dates, an active flag, a name and a description, but no display name or sort
 * order.
 */
using MileTro.Interfaces.DataModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table( "Purchasing.FreeOnBoard" )]
	public class FreeOnBoard : IFreeOnBoard
	{
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// This must be set before saving, because smalldatetime cannot hold the default year-1
		/// DateTime.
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
		
		
		
		
	}
}
