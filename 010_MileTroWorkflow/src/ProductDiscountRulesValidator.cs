/*
 * Validates product discounts against the cart and reprices product lines. ValidateAddDiscount
 * gathers the product IDs a discount targets, directly or through its active product types and
 * categories, and rejects it when none is an active product line in the cart or when all discounts
 * together would push the subtotal below zero. Percentage discounts are priced against the
 * UnitCorePrice of whichever line is in _currentCartItem, so every method sets that field before
 * calling GetDiscountImpact. GetCartLineItems writes UnitSoldPrice and ExtendedPrice onto each
 * product line.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Core.Enums;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Workflow
{
	public class ProductDiscountRulesValidator : DiscountRulesValidator
	{
		/// <summary>
		/// Cart line whose UnitCorePrice is the base for percentage discounts; it must be set
		/// before GetDiscountImpact runs.
		/// </summary>
		ISalesItemBaseModel _currentCartItem;
		public override IResponseStatus ValidateAddDiscount(IDiscountModel discount)
		{
			base.ValidateAddDiscount(discount);
			// Lines with a null ProductID are filtered out, so the ?? 0 fallback is never used.
			var cartProductIDs = Cart.SalesItems.Where(ci => ci.Active && ci.ItemType == CartItemType.Product && ci.ProductID != null)
				.Select(ci => ci.ProductID ?? 0).ToList();
			var discountProductIDs = new List<int>(discount.Products.Where(x => x.Active).Select(x => x.ProductID));
			if (discount.ProductTypes.Any(pt => pt.Active))
			{
				var ptIDs = discount.ProductTypes.Where(x => x.Active).Select(pt => pt.ProductTypeID);
				// Union drops IDs that are already targeted directly.
				discountProductIDs = discountProductIDs.Union(Entities.Products
					.Where(p => ptIDs.Contains((p.TypeID.Value))).Select(p => p.ID).ToList()).ToList();
			}
			if (discount.Categories.Any(c => c.Active))
			{
				var catIDs = discount.Categories.Where(x => x.Active).Select(c => c.CategoryID).ToList();
				// AddRange may add duplicates; the Intersect below yields distinct IDs anyway.
				discountProductIDs.AddRange(Entities.ProductCategories
					.Where(pc => catIDs.Contains((pc.Category.ID))).Select(x => x.ProductID).ToList());
			}
			var conflictingProducts = cartProductIDs.Intersect(discountProductIDs);
			// Returning here skips the impact check, which needs _currentCartItem set from an
			// overlapping line.
			if (!conflictingProducts.Any())
			{
				AddMessage("IVALID", discount.ID.ToString(), "This discount couldn't be applied to the cart and has been removed");
				return new ResponseStatus { Errors = ErrorList, Status = (!ErrorList.Any()).ToString() };
			}

			// First cannot fail, because every conflicting ID came from an active product line.
			_currentCartItem = Cart.SalesItems.First(ci => ci.Active && ci.ItemType == CartItemType.Product && conflictingProducts.Contains(ci.ProductID ?? 0));
			// Existing percentage discounts are also priced against this one line's unit price.
			// Example: subtotal 50, existing 30, candidate 25 gives -5, so the discount is
			// rejected.
			var currentTotalDiscountAmount = Cart.Discounts.Where(x => !ExcludeFromTotalsCalculations.Contains((DiscountType)x.DiscountTypeID)).Sum(x => GetDiscountImpact(x));
			var candidatesDiscountImpact = GetDiscountImpact(discount);

			if ((Cart.Totals.SubTotal - currentTotalDiscountAmount - candidatesDiscountImpact) < 0.00m)
			{
				AddMessage("IVALID", discount.ID.ToString(), "This discount couldn't be applied to the cart and has been removed");
			}
			return new ResponseStatus { Errors = ErrorList, Status = (!ErrorList.Any()).ToString() };
		}

		public override Dictionary<DiscountType, List<IAppliedDiscountInfo>> ValidateCurrentDiscounts()
		{

			var badDiscounts = new Dictionary<DiscountType, List<IAppliedDiscountInfo>>
			{
				{ DiscountType.ProductFixed, new List<IAppliedDiscountInfo>() }
			};

			foreach (var cartItem in Cart.SalesItems.Where(x => x.Discounts != null && x.Discounts.Any()))
			{
				_currentCartItem = cartItem;
				var itemDiscountImpact = 0.00m;
				// Impacts accumulate in priority order. Example: price 20 with 10% (2) then amount
				// 19 gives a running total of 21, so only the second discount is flagged.
				foreach (var discount in cartItem.Discounts.OrderBy(x => x.Priority))
				{
					itemDiscountImpact += GetDiscountImpact(discount);

					if ((_currentCartItem.UnitCorePrice - itemDiscountImpact) < 0.00m)
					{
						badDiscounts[DiscountType.ProductFixed].Add(new AppliedDiscountInfo {DiscountID = discount.ID.GetValueOrDefault(), ProductID = cartItem.ProductID.Value});
						AddMessage("IVALID", discount.ID.ToString(), discount.DiscountTypeID.ToString());
					}
				}
			}

			return badDiscounts;
		}

		public override decimal GetDiscountImpact(IDiscountModel discount)
		{
			// A percentage Value is divided by 100. Example: Value 15 on a price of 40 gives 6.
			var value = discount.ValueType == (int)DiscountValueType.Ammount ? discount.Value : _currentCartItem.UnitCorePrice * (discount.Value / 100);
			return value ;
		}

		public override IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			var badDiscounts = BadDiscounts[DiscountType.ProductFixed];

			foreach (var cartItem in Cart.SalesItems.Where(ci => ci.ItemType == CartItemType.Product))
			{
				_currentCartItem = cartItem;
				// Sums every discount on the line, including any listed in BadDiscounts.
				var discountTotal =cartItem.Discounts.Sum(cartDiscountItem => GetDiscountImpact(cartDiscountItem));

				cartItem.UnitSoldPrice = cartItem.UnitCorePrice - discountTotal;
				cartItem.ExtendedPrice = cartItem.UnitSoldPrice.Value * cartItem.Quantity;
			}
			return new List<ISalesItemBaseModel>();
		}

		public override decimal GetDiscountTotals()
		{
			var result = 0.00m;

			foreach (var cartItem in Cart.SalesItems.Where(ci => ci.ItemType == CartItemType.Product))
			{

				_currentCartItem = cartItem;

				// Percentages use each line's unit price, not price times quantity.
				result += cartItem.Discounts.Sum(cartDiscountItem => GetDiscountImpact(cartDiscountItem));
			}
			return result;
		}
	}
}
