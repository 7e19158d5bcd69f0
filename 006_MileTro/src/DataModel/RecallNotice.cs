/*
 * Describes a product recall notice, with its reason, affected scope, status, event reference,
 * four milestone dates and an optional mailing address. The affected products are held as
 * RecallNoticeProduct rows, and the constructor starts that collection empty so products can be
 * added to a new notice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Products.RecallNotice")]
	public class RecallNotice : IRecallNotice
	{
		public RecallNotice()
		{
			RecallNoticeProducts = new HashSet<RecallNoticeProduct>();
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

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		[StringIsUnicode(false)]
		public string Reason { get; set; }

		/// <summary>
		/// Quantity, Effected and Status are free strings here; the count for each product is the
		/// decimal Quantity on its RecallNoticeProduct row.
		/// </summary>
		[StringIsUnicode(false)]
		public string Quantity { get; set; }

		[StringIsUnicode(false)]
		public string Effected { get; set; }

		[StringIsUnicode(false)]
		public string Status { get; set; }

		[StringIsUnicode(false)]
		public string EventID { get; set; }

		/// <summary>
		/// The four milestone dates are nullable and use the default date-time mapping, and this
		/// class checks no order between them.
		/// </summary>
		public DateTime? InitiationDate { get; set; }

		public DateTime? ClassificationDate { get; set; }

		public DateTime? TerminationDate { get; set; }

		public DateTime? ReportDate { get; set; }

		[ForeignKey("MailToAddress")]
		public int? MailToAddressID { get; set; }
		public virtual Address MailToAddress { get; set; }

		public virtual ICollection<RecallNoticeProduct> RecallNoticeProducts { get; set; }
	}
}
