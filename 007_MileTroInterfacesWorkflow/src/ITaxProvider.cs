using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Providers
{
	/// <summary>
	/// The kind of record a tax calculation is made for.
	/// </summary>
	public enum TaxEntityType
	{
		Cart,
		SalesOrder,
		SalesInvoice,
		SalesQuote
	}

	/// <summary>
	/// Calculates the tax due on a set of line items shipped to an address.
	/// </summary>
	public interface ITaxProvider
	{
		decimal Calculate(TaxEntityType entityType, IAddressModel shipTo, List<ISalesItemBaseModel> items, ISalesItemBaseModel shippingLine, string id);
	}
}
