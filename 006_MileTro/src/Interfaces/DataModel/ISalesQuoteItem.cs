using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesQuoteItem : ISalesItemBase<SalesQuote, SalesQuoteItemStatus, SalesQuoteItemAttribute, MileTro.DataModel.AppliedSalesQuoteItemDiscount, SalesQuoteItemVariation>
	{
		/// <summary>
		/// Gets or sets the tracking number.
		/// </summary>
		/// <value>
		/// The tracking number.
		/// </value>
		string TrackingNumber { get; set; }
	}
}
