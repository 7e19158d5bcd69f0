namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesOrderPayment : IBase
	{
		/// <summary>
		/// Gets or sets the payment identifier.
		/// </summary>
		/// <value>
		/// The payment identifier.
		/// </value>
		int PaymentID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Payment.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Payment Payment { get; set; }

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
