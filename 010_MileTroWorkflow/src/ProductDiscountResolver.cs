/*
 * Applies a product discount to one cart line and later deactivates it. AddDiscount gathers the
 * products the discount covers through its categories, its direct products and its product types.
 * It intersects them with the active product lines in the cart and stores an
 * AppliedCartItemDiscount against the first matching line. Each change is saved straight away
 * through the entities context.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MileTro.Core.Enums;
    using MileTro.DataModel;
    using MileTro.Interfaces.DataModel;
    using MileTro.Interfaces.Models;
    using MileTro.Models;
    using MileTro.Searching;

    public class ProductDiscountResolver : DiscountResolverBase
    {
		public ProductDiscountResolver(ICartModel cart, IMileTroEntities context)
		{
			Cart = cart;
			Context = context;
			this.CartDiscountItems = this.Cart.Discounts;
			this.ErrorList = new List<IResponseError>();
		}

		public override IResponseStatus AddDiscount(IDiscount discount)
		{
			var status = new ResponseStatus { Errors = this.ErrorList };
			try
			{
				var cartProductIds = Cart.SalesItems.Where(ci => ci.Active && ci.ItemType == CartItemType.Product && ci.ProductID != null).Select(ci => ci.ProductID.Value).ToList();

				var cProducts = discount.Categories.Where(y => y.Active).Select(c => c.CategoryID).ToList();
				var matchingProducts = Context.ProductCategories.FilterByActive().Where(pc => cProducts.Contains(pc.Category.ID)).Select(x => x.ProductID).ToList();
				// Product IDs from the three sources may repeat here; Intersect below yields each
				// ID only once.
				matchingProducts.AddRange(discount.Products.Where(y => y.Active).Select(x => x.ProductID));

				var prodTypes = discount.ProductTypes.Where(y => y.Active).Select(x => x.ProductTypeID).ToList();
				matchingProducts.AddRange(Context.Products.Where(x => prodTypes.Contains(x.TypeID.Value)).Select(x => x.ID));

				var match = cartProductIds.Intersect(matchingProducts);
				// Only the first intersected product gets the discount, on its first active cart
				// line. If nothing matches, prodItem can be null and the next line throws, which
				// the catch reports as a false status with a "DB ERROR" entry.
				var prodItem = Cart.SalesItems.FirstOrDefault(x => x.Active && x.ProductID == match.FirstOrDefault());

				Context.AppliedCartItemDiscounts.Add(new AppliedCartItemDiscount { DiscountID = discount.ID, MasterID = prodItem.ID.Value, CreatedDate = DateExtensions.GenDateTime, UpdatedDate = DateExtensions.GenDateTime, Active = true });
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
			// The row is matched by discount ID and the cart line's product ID, with no condition
			// on the cart; if no row is found, the data is left unchanged.
			var cartDiscount = Context.AppliedCartItemDiscounts.FilterByActive().FirstOrDefault(x => x.DiscountID == discountInfo.DiscountID && x.Master.ProductID == discountInfo.ProductID);
			if (cartDiscount != null)
			{
				cartDiscount.Active = false;
				Context.SaveChanges();
			}
			return new ResponseStatus { Errors = this.ErrorList, Status = (!this.ErrorList.Any()).ToString() };
		}
	}
}
