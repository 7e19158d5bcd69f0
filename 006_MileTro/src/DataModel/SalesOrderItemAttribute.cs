/*
 * Maps a row of the Ordering schema's SalesOrderItemAttribute table: a string Value recorded
 * against one sales order item (Master) under a GeneralAttribute, with an optional SortOrder. Its
 * columns match SalesOrderAttribute, but Master points at a SalesOrderItem, matching the element
 * type of that class's Attributes collection.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Ordering.SalesOrderItemAttribute")]
	public class SalesOrderItemAttribute : ISalesOrderItemAttribute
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
		public int? SortOrder { get; set; }
		[StringIsUnicode(false)]
		public String Value { get; set; }
		#endregion

		#region Foreign Key Relationships

		/// <summary>
		/// This key is non-nullable, so each row needs an existing GeneralAttribute before it can
		/// be saved.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Attribute")]
		public int AttributeID { get; set; }
		public virtual GeneralAttribute Attribute { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Master")]
		public int MasterID { get; set; }
		public virtual SalesOrderItem Master { get; set; }
		#endregion

	}

	#endregion
}
