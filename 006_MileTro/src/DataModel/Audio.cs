/*
 * Holds the audio details of one library entry, sharing that entry's primary key, and points to a
 * required full file and an optional clip file.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.Audio")]
	public class Audio
		: IAudio
	{
		[StringLength(128)]
		[StringIsUnicode(false)]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime? UpdatedDate { get; set; }

		public bool Active { get; set; }

		public int FormatID { get; set; }

		/// <summary>
		/// The key is not generated here; it must be set to the owning library entry's ID, so each
		/// entry has at most one audio row.
		/// </summary>
		[Key]
		[ForeignKey("Library")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int ID { get; set; }
		public virtual Library Library { get; set; }

		public int FullFileID { get; set; }
		public virtual File FullFile { get; set; }

		/// <summary>
		/// Nullable, so an audio record can exist without a clip file, while FullFileID above
		/// always needs one.
		/// </summary>
		public int? ClipFileID { get; set; }
		public virtual File ClipFile { get; set; }
	}
}
