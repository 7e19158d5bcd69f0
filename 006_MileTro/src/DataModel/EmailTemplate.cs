/*
 * Maps a reusable e-mail template to the Messaging.EmailTemplate table. Each row holds an identity
 * key, a lookup key, audit dates, an active flag, a name, a description and the subject and body
 * text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Messaging.EmailTemplate" )]
	public class EmailTemplate : IEmailTemplate
	{
		#region Primary Key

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

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }

		/// <summary>
		/// Required rejects null and, by default, empty text when Entity Framework validates on
		/// save; the 255 limit also caps the column width.
		/// </summary>
		[Required]
		[StringLength( 255 )]
		public string Subject { get; set; }

		/// <summary>
		/// No length is given, so the body column is unbounded.
		/// </summary>
		[Required]
		public string Body { get; set; }

		#endregion
	}
}
