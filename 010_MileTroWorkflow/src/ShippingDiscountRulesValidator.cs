/*
 * Validates discounts on the cart's shipping charge and turns the accepted ones into cart lines. A
 * percentage discount is priced against Cart.Totals.Shipping. Adding a discount fails when there
 * is no shipping charge or when it plus the existing shipping discounts would exceed shipping.
 * GetCartLineItems and GetDiscountTotals leave out discounts that are listed in BadDiscounts under
 * ShippingAmount.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Core.Enums;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Workflow
{
	public class ShippingDiscountRulesValidator : DiscountRulesValidator
	{
		public override IResponseStatus ValidateAddDiscount(IDiscountModel discount)
		{
			base.ValidateAddDiscount(discount);
			// Only ShippingAmount discounts already on the cart count against the shipping charge.
			decimal discountAlreadyApplied = Cart.Discounts.Where(x => x.DiscountTypeID == (int)DiscountType.ShippingAmount).Sum(x => GetDiscountImpact(x)) ;
			decimal discountCandidate = GetDiscountImpact(discount);
			// Example: shipping 10, already applied 6, candidate 5 gives -1, so the candidate is
			// rejected. Zero shipping rejects any candidate, even one worth zero.
			if (Cart.Totals.Shipping == 0 || (Cart.Totals.Shipping - discountAlreadyApplied - discountCandidate) < 0.00m)
			{
				AddMessage("IVALID", discount.ID.ToString(), "This discount couldn't be applied to the cart and has been removed");
			}

			return new ResponseStatus { Errors = ErrorList, Status = (!ErrorList.Any()).ToString() };
		}
		public override decimal GetDiscountImpact(IDiscountModel discount)
		{
			var val = 0.00m;
			val =  (discount.ValueType == (int) DiscountValueType.Ammount)
				? discount.Value
				: Cart.Totals.Shipping*(discount.Value/100);
			return val;
		}
		public override Dictionary<DiscountType, List<IAppliedDiscountInfo>> ValidateCurrentDiscounts()
		{
			decimal total = 0.00m;
			Dictionary<DiscountType, List<IAppliedDiscountInfo>> badDiscounts = new Dictionary<DiscountType, List<IAppliedDiscountInfo>>()
			{
				{DiscountType.ShippingAmount, new List<IAppliedDiscountInfo>()}
			};
			// Example: shipping 8 with discounts 5 then 4 gives a running total of 9 at the second
			// discount, so only that one is flagged.
			foreach (var discount in CartDiscountItems.OrderBy(x => x.Priority))
			{
				total += GetDiscountImpact(discount);
				if ((Cart.Totals.Shipping - total < 0.00M))
				{
					badDiscounts[DiscountType.ShippingAmount].Add(new AppliedDiscountInfo { DiscountID = discount.ID.GetValueOrDefault()});
					AddMessage("INVALID", discount.ID.ToString(), discount.DiscountTypeID.ToString());
				}
			}
			return badDiscounts;
		}

		public override IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			var disc = BadDiscounts[DiscountType.ShippingAmount];

			// Each remaining discount becomes a ShippingDiscount line whose UnitCorePrice and
			// ExtendedPrice both equal its impact.
			return Cart.Discounts.Where(item => item.DiscountTypeID == (int) DiscountType.ShippingAmount && !disc.Contains(item.ID.Value))
				.Select(item => new {item, amt = GetDiscountImpact(item)})
				.Select(t => new SalesItemBaseModel
				{
					Active = true,
					ItemType = CartItemType.ShippingDiscount,
					ID = t.item.ID,
					ProductName = t.item.Name,
					ProductDescription = t.item.Description,
					UnitCorePrice = t.amt,
					ExtendedPrice = t.amt
				})
				.ToList<ISalesItemBaseModel>();
		}
		public override decimal GetDiscountTotals()
		{
			var disc = BadDiscounts[DiscountType.ShippingAmount];
			// Sums the same discounts that GetCartLineItems turns into lines.
			return Cart.Discounts.Where(item => item.DiscountTypeID == (int) DiscountType.ShippingAmount && !disc.Contains(item.ID.Value)).Select(item => new {amt = GetDiscountImpact(item)}).Sum(x => x.amt);
		}
	}
}
