namespace MileTro.DataModel
{
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Class Inventory
	/// Implements the <see cref="IInventory" />
	/// </summary>
	/// <seealso cref="IInventory" />
	[Table("Inventory.Inventory")]
	public class Inventory : IInventory
	{
		#region IBaseDataModel
		/// <inheritdoc />
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <inheritdoc />
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		/// <inheritdoc />
		[Index]
		public bool Active { get; set; }
		/// <inheritdoc />
		[DecimalPrecision(18, 4)]
		public decimal Quantity { get; set; }
		#endregion

		#region Location
		/// <summary>
		/// Gets or sets the ID of the InventoryLocationSection.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("InventoryLocationSection")]
		public int? InventoryLocationSectionID { get; set; }
		/// <summary>
		/// Gets or sets the InventoryLocationSection.
		/// </summary>
		public virtual InventoryLocationSection InventoryLocationSection { get; set; }
		#endregion

		#region Product.
		/// <summary>
		/// Gets or sets the ID of the Product being inventoried and inserted here.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("Product")]
		public int ProductID { get; set; }
		/// <summary>
		/// Gets or sets the Product.
		/// </summary>
		public virtual Product Product { get; set; }
		#endregion

		#region Purchase Order
		/// <summary>
		/// Gets or sets the ID of the PurchaseOrderItem.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("PurchaseOrderItem")]
		public int? PurchaseOrderItemID { get; set; }
		/// <summary>
		/// Gets or sets the PurchaseOrderItem.
		/// </summary>
		public virtual PurchaseOrderItem PurchaseOrderItem { get; set; }
		#endregion

		#region SalesOrderItem
		/// <summary>
		/// Gets or sets the id of the SalesOrderItem.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("SalesOrderItem")]
		public int? SalesOrderItemID { get; set; }
		/// <summary>
		/// Gets or sets the SalesOrderItem.
		/// </summary>
		public virtual SalesOrderItem SalesOrderItem { get; set; }
		#endregion
	}
}
