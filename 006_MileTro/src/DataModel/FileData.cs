/*
 * Stores a file's raw bytes in their own table, keyed by the owning File's ID so each file has at
 * most one content row.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.FileData")]
	public class FileData
		: IFileData
	{
		[StringLength(128)]
		[StringIsUnicode(false)]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime? UpdatedDate { get; set; }

		public bool Active { get; set; }
		
		[Required]
		public byte[] Bytes { get; set; }

		/// <summary>
		/// Not generated: set ID to the file's ID before saving.
		/// </summary>
		[Key]
		[ForeignKey("File")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int ID { get; set; }
		public virtual File File { get; set; }
	}
}
