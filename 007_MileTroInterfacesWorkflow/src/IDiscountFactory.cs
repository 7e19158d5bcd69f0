/*
 * Declares a cart discount contract that resolves a code or the current discounts, removes an
 * applied discount, reports line items and totals, and hands out a rules validator per
 * DiscountType.
 */
using MileTro.Core.Enums;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IDiscountFactory
	{
		IEnumerable<ISalesItemBaseModel> GetCartLineItems();
		ICartTotals GetCartTotals(ICartTotals originalTotals);
		decimal GetDiscountTotals();
		IDiscountRulesValidator GetDiscountValidator(DiscountType type);
		IResponseStatus RemoveDiscount(IAppliedDiscountInfo discountInfo, string cartDiscountType, bool usesAppliedID);
		IResponseStatus ResolveCurrentDiscounts();
		IResponseStatus ResolveDiscount(string code);
	}
}
