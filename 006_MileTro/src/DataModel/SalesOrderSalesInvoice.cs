/*
 * Join entity linking one sales order to one sales invoice through two foreign keys, so an order
 * can relate to several invoices and an invoice to several orders.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Invoicing.SalesOrderSalesInvoice")]
	public class SalesOrderSalesInvoice : ISalesOrderSalesInvoice
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128), StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[DontMapListing]
		[Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// SalesInvoiceID and SalesOrderID are non-nullable, so both ends must be set before the
		/// row is saved; each ForeignKey names the navigation property that its column backs.
		/// </summary>
		[ForeignKey("SalesInvoice")]
		[InverseProperty("ID")]
		public int SalesInvoiceID { get; set; }

		public virtual SalesInvoice SalesInvoice { get; set; }

		[ForeignKey("SalesOrder")]
		[InverseProperty("ID")]
		public int SalesOrderID { get; set; }

		public virtual SalesOrder SalesOrder { get; set; }
	}
}
