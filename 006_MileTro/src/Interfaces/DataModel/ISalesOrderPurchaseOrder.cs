namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesOrderPurchaseOrder : IBase
	{
		/// <summary>
		/// Gets or sets the purchase order identifier.
		/// </summary>
		/// <value>
		/// The purchase order identifier.
		/// </value>
		int PurchaseOrderID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case PurchaseOrder.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.PurchaseOrder PurchaseOrder { get; set; }

		/// <summary>
		/// Gets or sets the sales order identifier.
		/// </summary>
		/// <value>
		/// The sales order identifier.
		/// </value>
		int SalesOrderID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case SalesOrder.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.SalesOrder SalesOrder { get; set; }
	}
}
