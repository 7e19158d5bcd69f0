/*
 * Maps one row of Pricing.PricePoint to settable properties via Entity Framework attributes; the
 * table name, column types, lengths and indexes declared here define how it is stored.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Interfaces.DataModel;
	using EntityBase = Interfaces.DataModel.IBase;

	[Table( "Pricing.PricePoint" )]
	public class PricePoint : IPricePoint
	{
		#region IBase Members
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 ), StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Nullable, so a row never updated can hold no value; stored to the minute like
		/// CreatedDate.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		#endregion

		#region ITypableBase Members
		[Index]
		public bool Active { get; set; }
		#endregion

		#region INameableBase Members
		[StringLength( 256 ), StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }
		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }
		#endregion

		[StringLength( 256 ), StringIsUnicode( false )]
		[Index]
		public string DisplayName { get; set; }

		/// <summary>
		/// SortOrder is nullable, so a price point may have no sort position at all.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }

		#region PricePoint Members
		#endregion
	}
}
