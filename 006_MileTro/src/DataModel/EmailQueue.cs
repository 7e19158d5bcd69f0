/*
 * Holds one queued e-mail message, with recipients, sender, subject and body stored as plain
 * strings, a required type and status, and an optional template. Attempts and HasError record
 * delivery progress on the queued row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Messaging.EmailQueue")]
	public class EmailQueue : IEmailQueue
	{
		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual EmailType Type { get; set; }

		[ForeignKey("Status")]
		public int StatusID { get; set; }
		public virtual EmailStatus Status { get; set; }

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

		/// <summary>
		/// To, Cc and Bcc are each one string with no length limit, so several addresses share one
		/// value; this class fixes no separator for them.
		/// </summary>
		[StringIsUnicode(false)]
		public string AddressesTo { get; set; }

		[StringIsUnicode(false)]
		public string AddressesCc { get; set; }

		[StringIsUnicode(false)]
		public string AddressesBcc { get; set; }

		[StringIsUnicode(false)]
		public string AddressFrom { get; set; }

		[StringIsUnicode(false)]
		public string Subject { get; set; }

		[StringIsUnicode(false)]
		public string Body { get; set; }

		public bool IsHtml { get; set; }

		public int Attempts { get; set; }

		public bool HasError { get; set; }

		/// <summary>
		/// EmailTemplateID is int?, so a message can exist without a template, while TypeID and
		/// StatusID are plain ints and always required.
		/// </summary>
		[ForeignKey("EmailTemplate")]
		public int? EmailTemplateID { get; set; }
		public virtual EmailTemplate EmailTemplate { get; set; }
	}
}
