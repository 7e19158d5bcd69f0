/*
 * Records one stored file by name, with audit columns and a flag for whether its content lives in
 * the database. The bytes themselves sit in an optional FileData row that shares this file's key.
 * Audio and image records point here as full, clip or thumbnail files.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.File")]
	public class File
		: IFile
	{
		/// <summary>
		/// The four reference collections start empty, so a new file can have audio or image
		/// references added without a null check.
		/// </summary>
		public File()
		{
			FullAudioFiles = new HashSet<Audio>();
			ClipAudioFiles = new HashSet<Audio>();
			FullImageFiles = new HashSet<Image>();
			ThumbImageFiles = new HashSet<Image>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[Required]
		public string FileName { get; set; }

		public bool IsStoredInDB { get; set; }

		public virtual FileData FileData { get; set; }

		public virtual ICollection<Audio> FullAudioFiles { get; set; }
		public virtual ICollection<Audio> ClipAudioFiles { get; set; }
		public virtual ICollection<Image> FullImageFiles { get; set; }
		public virtual ICollection<Image> ThumbImageFiles { get; set; }
	}
}
