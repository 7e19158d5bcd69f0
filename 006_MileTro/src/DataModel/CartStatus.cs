/*
 * Stores one cart status as a lookup row: the shared key, custom key, date and active header, plus
 * names and an ordering value.
 */
namespace MileTro.DataModel
{
	[System.ComponentModel.DataAnnotations.Schema.Table( "Shopping.CartStatus" )]
	public class CartStatus : Interfaces.DataModel.ICartStatus
	{
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated( System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength( 128 )]
		[StringIsUnicode( false )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public string CustomKey { get; set; }

		[System.ComponentModel.DataAnnotations.Schema.Column( TypeName = "smalldatetime" )]
		public System.DateTime CreatedDate { get; set; }

		[System.ComponentModel.DataAnnotations.Schema.Column( TypeName = "smalldatetime" )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		[DontMapListing]
		public System.DateTime? UpdatedDate { get; set; }

		[System.ComponentModel.DataAnnotations.Schema.Index]
		public bool Active { get; set; }

		/// <summary>
		/// The 256 cap on Name and DisplayName lets both carry an index. The indexes are not
		/// unique, so duplicate names are accepted, and a longer value fails validation on save.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength( 256 )]
		[StringIsUnicode( false )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public string Name { get; set; }

		/// <summary>
		/// Description is unbounded and unindexed, so it maps to an unbounded column.
		/// </summary>
		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }

		[System.ComponentModel.DataAnnotations.StringLength( 256 )]
		[StringIsUnicode( false )]
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public string DisplayName { get; set; }

		/// <summary>
		/// SortOrder may be null, and in an ascending SQL Server sort, NULL rows come before
		/// numbered ones.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.Index]
		public int? SortOrder { get; set; }
	}
}
