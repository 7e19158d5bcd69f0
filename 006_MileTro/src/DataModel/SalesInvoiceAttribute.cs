namespace MileTro.DataModel
{
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// SalesInvoiceAttribute
	/// </summary>
	[Table("Invoicing.SalesInvoiceAttribute")]
	public class SalesInvoiceAttribute : ISalesInvoiceAttribute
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
		#endregion

		#region ISortableBase
		/// <inheritdoc />
		public int? SortOrder { get; set; }
		#endregion

		#region IHaveAValueBase
		/// <inheritdoc />
		[StringIsUnicode(false)]
		public string Value { get; set; }
		#endregion

		#region IAttributableBase
		/// <inheritdoc />
		[ForeignKey("Attribute")]
		[InverseProperty("ID")]
		public int AttributeID { get; set; }
		/// <inheritdoc />
		public virtual GeneralAttribute Attribute { get; set; }
		#endregion

		#region IMasterableAttributableBase
		/// <inheritdoc />
		[ForeignKey("Master")]
		[InverseProperty("ID")]
		public int MasterID { get; set; }
		/// <inheritdoc />
		public virtual SalesInvoice Master { get; set; }
		#endregion
	}
}
