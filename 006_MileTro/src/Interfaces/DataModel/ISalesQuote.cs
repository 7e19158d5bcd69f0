using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesQuote : ISalesCollectionBase<SalesQuoteStatus, SalesQuoteType, SalesQuoteItem, AppliedSalesQuoteDiscount, SalesQuoteAttribute>, IHaveAttributesBase<SalesQuoteAttribute>, IHaveANullableTypeBase<SalesQuoteType>, IHaveANullableStatusBase<SalesQuoteStatus>, IHaveNotesBase
	{
		/// <summary>
		/// Gets or sets the balance due for this order.
		/// </summary>
		/// <value>
		/// The balance due.
		/// </value>
		decimal? BalanceDue { get; set; }

		/// <summary>
		/// Gets or sets the ship option identifier.
		/// </summary>
		/// <value>
		/// The ship option identifier.
		/// </value>
		int? ShipOptionID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case ShipOption.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		ShipOption ShipOption { get; set; }

		/// <summary>
		/// Gets or sets the associated sales orders.
		/// </summary>
		/// <value>
		/// The associated sales orders.
		/// </value>
		ICollection<SalesQuoteSalesOrder> AssociatedSalesOrders { get; set; }
	}
}
