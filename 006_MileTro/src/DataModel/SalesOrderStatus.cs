/*
 * Maps a lookup row of the Ordering schema's SalesOrderStatus table, with the same columns as
 * SalesOrderItemStatus: Name, DisplayName, an optional Description and a nullable SortOrder. No
 * foreign keys are declared here.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Ordering.SalesOrderStatus")]
	public class SalesOrderStatus : ISalesOrderStatus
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
		/// <summary>
		/// Name and DisplayName are both indexed and capped at 256 characters, and StringLength
		/// also makes longer values fail Data Annotations validation.
		/// </summary>
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public String Name { get; set; }
		[StringIsUnicode(false)]
		[DontMapListing]
		public String Description { get; set; }
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public String DisplayName { get; set; }
		[Index]
		public int? SortOrder { get; set; }
		#endregion

	}

	#endregion
}
