/*
 * Maps one media library category to the Media.LibraryType table. Each row has an identity key, a
 * lookup key, audit dates, an active flag and descriptive names, and Entity Framework reads the
 * attributes to build the columns and indexes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Media.LibraryType" )]
	public class LibraryType : ILibraryType
	{
		#region Primary Key

		/// <summary>
		/// The database assigns this key on insert, so a new object keeps 0 until it is saved.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		#endregion

		#region Foreign Keys

		#endregion

		#region Options

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		#endregion

		#region Reporting Caches

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		#endregion

		#region Helpers

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		/// <summary>
		/// No length limit is set, so this column is unbounded.
		/// </summary>
		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string DisplayName { get; set; }

		[Index]
		public int? SortOrder { get; set; }

		#endregion
	}
}
