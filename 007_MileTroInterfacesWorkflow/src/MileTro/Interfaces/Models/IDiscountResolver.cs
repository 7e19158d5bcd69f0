/*
 * Declares a discount contract that adds or deactivates discounts, each returning a response
 * status, and exposes the cart's line items and totals.
 */
using MileTro.Interfaces.DataModel;
using System.Collections.Generic;

namespace MileTro.Interfaces.Models
{
	public interface IDiscountResolver
	{
		IResponseStatus AddDiscount(IDiscount discount);
		IResponseStatus DeactivateDiscount(IAppliedDiscountInfo discountInfo);
		IEnumerable<ISalesItemBaseModel> GetCartLineItems();
		ICartTotals GetCartTotals();
	}
}
