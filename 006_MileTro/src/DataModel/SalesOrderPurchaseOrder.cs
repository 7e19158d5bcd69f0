/*
 * Joins sales orders to purchase orders as rows of the Purchasing.SalesOrderPurchaseOrder table,
 * with its own identity key. Both foreign keys are non-nullable, so each row must name an existing
 * PurchaseOrder and an existing SalesOrder.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace MileTro.DataModel
{
	[Table("Purchasing.SalesOrderPurchaseOrder")]
	public class SalesOrderPurchaseOrder : ISalesOrderPurchaseOrder
	{
		/// <summary>
		/// The row's own key is separate from the pair of order keys, and nothing here stops the
		/// same sales and purchase order pair from being stored twice.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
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

		[InverseProperty("ID")]
		[ForeignKey("PurchaseOrder")]
		public int PurchaseOrderID { get; set; }
		public virtual PurchaseOrder PurchaseOrder { get; set; }
		[InverseProperty("ID")]
		[ForeignKey("SalesOrder")]
		public int SalesOrderID { get; set; }
		public virtual SalesOrder SalesOrder { get; set; }
	}
}
