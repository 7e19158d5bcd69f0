/*
 * Turns the discounts attached to a cart into priced line items and folds their prices into a cart
 * totals object. Derived resolvers supply AddDiscount and DeactivateDiscount. The base keeps the
 * cart, the entity context and the cart's discount list captured by the public constructor.
 * GetCartTotals reads the line items that GetCartLineItems builds.
 */
#region

using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Models;
using MoreLinq;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace MileTro.Workflow
{
	public abstract class DiscountResolverBase : IDiscountResolver
	{
		#region Protected Members
		protected string Code;
		protected Discount Discount;
		protected List<IResponseError> ErrorList;
		protected IEnumerable<IDiscountModel> CartDiscountItems;
		protected ICartModel Cart;
		protected IMileTroEntities Context;
		#endregion

		#region Constructors
		public DiscountResolverBase(ICartModel cart, IMileTroEntities context)
		{
			Cart = cart;
			Context = context;
			CartDiscountItems = cart.Discounts;
		}

		/// <summary>
		/// Leaves every field null, so Cart and CartDiscountItems must be assigned before
		/// GetCartLineItems or GetCartTotals is called.
		/// </summary>
		protected DiscountResolverBase()
		{
		}
		#endregion

		#region Abstract Methods
		/// <summary>
		///     Adds the discount.
		/// </summary>
		/// <param name="discount">The discount.</param>
		/// <returns>IResponseStatus</returns>
		public abstract IResponseStatus AddDiscount(IDiscount discount);

		/// <summary>
		///     Deactivates the discount.
		/// </summary>
		/// <param name="discountInfo">The applied discount info.</param>
		/// <returns>IResponseStatus</returns>
		public abstract IResponseStatus DeactivateDiscount(IAppliedDiscountInfo discountInfo);
		#endregion

		/// <summary>
		///     Gets the cart totals.
		/// </summary>
		/// <returns><see cref="ICartTotals" /></returns>
		public ICartTotals GetCartTotals()
		{
			// Negates the summed ExtendedPrice of line items whose ItemType is non-zero. Two
			// qualifying items priced 5 and 3 give Discounts of -8. The line items are rebuilt on
			// every call.
			var discounts = -GetCartLineItems()
				.Where(cli => cli.ItemType != 0)
				.Sum(c => c.ExtendedPrice);
			// Only Discounts is computed here; SubTotal, Tax and Shipping are copied unchanged
			// from the cart.
			var cartTotals = RegistryLoader.ContainerInstance.GetInstance<ICartTotals>();
			cartTotals.SubTotal = Cart.Totals.SubTotal;
			cartTotals.Tax = Cart.Totals.Tax;
			cartTotals.Shipping = Cart.Totals.Shipping;
			cartTotals.Discounts = discounts;
			return cartTotals;
		}

		/// <summary>
		///     Gets the cart line items.
		/// </summary>
		public virtual IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			var validator = new DiscountRulesValidator { Cart = Cart };
			// Each discount is priced once by the validator, and that impact becomes both the unit
			// and extended price. ToList evaluates the query immediately.
			return CartDiscountItems.Select(item => new
			{
				item,
				impact = validator.GetDiscountImpact(item)
			}).Select(a => new SalesItemBaseModel
			{
				Active = true,
				ItemType = CartItemType.Product,
				ProductName = a.item.Name,
				UnitCorePrice = a.impact,
				ExtendedPrice = a.impact
			}).ToList();
		}

		/// <summary>
		///     Gets the errors.
		/// </summary>
		public List<IResponseError> GetErrors()
		{
			// Neither constructor sets ErrorList, so this returns null until it is assigned;
			// callers receive the list itself, not a copy.
			return ErrorList;
		}
	}
}
