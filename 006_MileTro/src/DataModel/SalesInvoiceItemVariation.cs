/*
 * Records one product variation chosen for a sales invoice line, pairing the line (MasterID) with
 * a product (ProductID), plus the usual identity key, custom key, timestamps and active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Invoicing.SalesInvoiceItemVariation")]
	public class SalesInvoiceItemVariation : ISalesInvoiceItemVariation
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

		[ForeignKey("Master")]
		[InverseProperty("ID")]
		public int MasterID { get; set; }

		public virtual SalesInvoiceItem Master { get; set; }

		/// <summary>
		/// Both keys are non-nullable ints, so a variation row cannot be saved without a line and a
		/// product.
		/// </summary>
		[ForeignKey("Product")]
		[InverseProperty("ID")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }
	}
}
