/*
 * Maps a video to the Media.Video table. It shares its key with a Library row and points to the
 * stored File that holds the media.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Media.Video" )]
	public class Video : IVideo
	{
		#region Primary Key

		/// <summary>
		/// This key is not generated: it must be set to the ID of an existing Library row, which
		/// makes the two rows a one-to-one pair.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.None )]
		[ForeignKey( "Library" )]
		public int ID { get; set; }

		// Foreign Keys:
		public virtual Library Library { get; set; }
		#endregion

		#region Foreign Keys

		[InverseProperty( "ID" )]
		[ForeignKey( "File" )]
		public int FileID { get; set; }
		public virtual File File { get; set; }

		#endregion

		#region Options

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		#endregion

		#region Reporting Caches

		[Column( TypeName = "smalldatetime" )]
		public DateTime? UpdatedDate { get; set; }
		public bool Active { get; set; }

		#endregion

		#region Helpers

		/// <summary>
		/// This column is non-nullable, so an unset format is stored as 0.
		/// </summary>
		public int FormatID { get; set; }
		public int? FullHeight { get; set; }
		public int? FullWidth { get; set; }

		#endregion
	}
}
