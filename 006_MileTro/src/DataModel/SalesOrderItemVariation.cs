/*
 * Maps a row of the Ordering schema's SalesOrderItemVariation table, linking one sales order item
 * (Master) to one Product and carrying only the shared key, date and Active columns.
 * SalesOrderItem exposes rows of this type through its Variations collection, which starts as an
 * empty HashSet.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Ordering.SalesOrderItemVariation")]
	public class SalesOrderItemVariation : ISalesOrderItemVariation
	{

		#region Native Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public String CustomKey { get; set; }
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		[Index]
		public bool Active { get; set; }
		#endregion

		#region Foreign Key Relationships

		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual SalesOrderItem Master { get; set; }

		/// <summary>
		/// Unlike SalesOrderItem.ProductID, this key is not nullable, so every variation must name
		/// a product.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }
		#endregion

	}

	#endregion
}
