/*
 * Records and deactivates order-level discounts as AppliedCartDiscount rows tied to the cart ID,
 * saving each change at once.
 */
namespace MileTro.Workflow
{
	using System;
    using System.Collections.Generic;
    using System.Linq;
    using MileTro.DataModel;
    using MileTro.Interfaces.DataModel;
    using MileTro.Interfaces.Models;
    using MileTro.Models;

	public class OrderDiscountResolver : DiscountResolverBase
	{
		public OrderDiscountResolver(ICartModel cart, IMileTroEntities context)
		{
			// Both methods report into this list and return it as the status's Errors.
			this.ErrorList = new List<IResponseError>();
            Cart = cart;
			Context = context;
		}

		public override IResponseStatus AddDiscount(IDiscount discount)
		{
			var status = new ResponseStatus { Errors = this.ErrorList };
			try
			{
				// If the cart has no ID, Cart.ID.Value throws; the catch turns that, or a failed
				// save, into a false status with a "DB ERROR" entry.
				Context.AppliedCartDiscounts.Add(new AppliedCartDiscount { DiscountID = discount.ID, MasterID = Cart.ID.Value, CreatedDate = DateExtensions.GenDateTime, UpdatedDate = DateExtensions.GenDateTime, Active = true });
				Context.SaveChanges();
				status.Status = true.ToString();
			}
			catch (Exception ex)
			{
				status.Status = false.ToString();
				status.Errors.Add(new ResponseError { Key = "DB ERROR", Details = ex.Message });
			}
			return status;
		}

		public override IResponseStatus DeactivateDiscount(IAppliedDiscountInfo discountInfo)
		{
			// Only the first active row for this discount and cart is switched off; if none
			// exists, nothing is saved.
			var cartDiscount = Context.AppliedCartDiscounts.FirstOrDefault(x => x.Active && x.DiscountID == discountInfo.DiscountID && x.MasterID == this.Cart.ID);
			if (cartDiscount != null)
			{
				cartDiscount.Active = false;
				Context.SaveChanges();
			}
			return new ResponseStatus { Errors = this.ErrorList, Status = (!this.ErrorList.Any()).ToString() };
		}
	}
}
