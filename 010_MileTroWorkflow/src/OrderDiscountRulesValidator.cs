/*
 * Extends the base rules for order discounts. After the base checks, a candidate is refused when
 * the existing non-Order discounts plus its own impact would take the subtotal below zero.
 * OrderAmount discounts not listed under BadDiscounts[Product] are exposed both as cart line items
 * and as a summed total.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using MileTro.Core.Enums;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using MileTro.Models;

	public class OrderDiscountRulesValidator : DiscountRulesValidator
	{
		public override IResponseStatus ValidateAddDiscount(IDiscountModel discount)
		{
			base.ValidateAddDiscount(discount);
			// Example: a subtotal of 100, existing impacts of 70 and a candidate of 40 give 100 -
			// 70 - 40 = -10, so the message below is added.
			var orderDiscounts = this.Cart.Discounts.Where(x => !this.ExcludeFromTotalsCalculations.Contains((DiscountType)x.DiscountTypeID)).Sum(x => this.GetDiscountImpact(x));

			var discountImpactTotals = this.GetDiscountImpact(discount);
			if (this.Cart.Totals.SubTotal - orderDiscounts - discountImpactTotals < 0.00M)
			{
				this.AddMessage("IVALID", discount.ID.ToString(), "This discount couldn't be applied to the cart and has been removed");
			}

			// The status covers the errors from the base call and from this check together.
			return new ResponseStatus { Errors = this.ErrorList, Status = (!this.ErrorList.Any()).ToString() };
		}

		public override IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			var disc = this.BadDiscounts[DiscountType.Product];
			// Each remaining OrderAmount discount becomes a Misc sales item whose unit and
			// extended price equal its impact.
			return (from item in this.Cart.Discounts.Where(item => item.DiscountTypeID == (int)DiscountType.OrderAmount && !disc.Contains(item.ID.Value))
					let amt = this.GetDiscountImpact(item)
					select new SalesItemBaseModel { Active = true , ItemType = CartItemType.Misc, ID = item.ID.GetValueOrDefault(), ProductName = item.Name, ProductDescription = item.Description, UnitCorePrice = amt, ExtendedPrice = amt}).ToList();
		}

		public override decimal GetDiscountTotals()
		{
			var disc = this.BadDiscounts[DiscountType.Product];
            // The same filter as GetCartLineItems, so this total matches the sum of those line
            // prices.
            var total = (from item in this.Cart.Discounts.Where(item => item.DiscountTypeID == (int)DiscountType.OrderAmount && !disc.Contains(item.ID.Value))
                    let amt = this.GetDiscountImpact(item)
                       select new { amt }).Sum(x => x.amt);
            return total;
		}
	}
}
