namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesQuoteSalesOrder : IBase
	{
		/// <summary>
		/// Gets or sets the sales quote identifier.
		/// </summary>
		/// <value>
		/// The sales quote identifier.
		/// </value>
		int SalesQuoteID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case SalesQuote.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.SalesQuote SalesQuote { get; set; }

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
