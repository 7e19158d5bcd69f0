/*
 * Stores a typed free-text note that can hang off many kinds of record: an account, user, cart,
 * sales invoice, quote or order, purchase order or patient case. Every such link is a nullable
 * key, so one note may point to several records or to none; only TypeID is required. Three
 * separate User references tell the user the note concerns apart from who created it and who last
 * updated it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("System.Note")]
	public class Note : INote
	{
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

		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual NoteType Type { get; set; }

		[StringIsUnicode(false)]
		public string Note1 { get; set; }

		[ForeignKey("Account")]
		public int? AccountID { get; set; }
		public virtual Account Account { get; set; }

		/// <summary>
		/// Each of the three User navigations has its own ForeignKey attribute. This keeps UserID,
		/// CreatedByUserID and UpdatedByUserID as three distinct relationships to the same table.
		/// </summary>
		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

		[ForeignKey("CreatedByUser")]
		public int? CreatedByUserID { get; set; }
		public virtual User CreatedByUser { get; set; }

		[ForeignKey("UpdatedByUser")]
		public int? UpdatedByUserID { get; set; }
		public virtual User UpdatedByUser { get; set; }

		[ForeignKey("Cart")]
		public int? CartID { get; set; }
		public virtual Cart Cart { get; set; }

		[ForeignKey("SalesInvoice")]
		public int? SalesInvoiceID { get; set; }
		public virtual SalesInvoice SalesInvoice { get; set; }

		[ForeignKey("SalesQuote")]
		public int? SalesQuoteID { get; set; }
		public virtual SalesQuote SalesQuote { get; set; }

		[ForeignKey("SalesOrder")]
		public int? SalesOrderID { get; set; }
		public virtual SalesOrder SalesOrder { get; set; }

		[ForeignKey("PurchaseOrder")]
		public int? PurchaseOrderID { get; set; }
		public virtual PurchaseOrder PurchaseOrder { get; set; }

		[ForeignKey("PatientCase")]
		public int? PatientCaseID { get; set; }
		public virtual PatientCase PatientCase { get; set; }
	}
}
