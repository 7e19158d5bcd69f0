/*
 * Holds the document details of one library entry, sharing that entry's primary key, with a format
 * number and a single required file.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Media.Document")]
	public class Document
		: IDocument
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
		/// ID is taken from the owning library entry rather than generated, so an entry can have no
		/// more than one document row.
		/// </summary>
		[Key]
		[ForeignKey("Library")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int ID { get; set; }
		public virtual Library Library { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("File")]
		public int FileID { get; set; }
		public virtual File File { get; set; }
	}
}
