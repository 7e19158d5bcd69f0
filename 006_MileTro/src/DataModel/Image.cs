/*
 * Holds the image details of one library entry, sharing that entry's key, with optional pixel
 * sizes for the full picture and the thumbnail and one required file for each.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.Image")]
	public class Image
		: IImage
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

		public int? FullHeight { get; set; }
		public int? FullWidth { get; set; }

		public int? ThumbHeight { get; set; }
		public int? ThumbWidth { get; set; }

		[Key]
		[ForeignKey("Library")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int ID { get; set; }
		public virtual Library Library { get; set; }

		/// <summary>
		/// Both file IDs are non-nullable, so an image cannot be saved without both a full file and
		/// a thumbnail file.
		/// </summary>
		public int FullFileID { get; set; }
		[ForceMapListing]
		public virtual File FullFile { get; set; }

		public int ThumbFileID { get; set; }
		[ForceMapListing]
		public virtual File ThumbFile { get; set; }
	}
}
