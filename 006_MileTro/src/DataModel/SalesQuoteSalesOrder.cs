/*
 * Links one sales quote to one sales order as an entity of its own in the Quoting.QuoteSalesOrder
 * table, so the link has its own CustomKey, dates and Active flag. Both keys are required, and
 * because the row's key is an identity ID, the same pair can be linked more than once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Quoting.QuoteSalesOrder")]
	public class SalesQuoteSalesOrder : ISalesQuoteSalesOrder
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

		[ForeignKey("SalesQuote")]
		public int SalesQuoteID { get; set; }
		public virtual SalesQuote SalesQuote { get; set; }

		[ForeignKey("SalesOrder")]
		public int SalesOrderID { get; set; }
		public virtual SalesOrder SalesOrder { get; set; }
	}
}
