/*
 * Works out cart discounts by grouping the cart's active discounts by type ID. Each group goes to
 * a type-specific rules validator, or to a resolver when a discount is added or deactivated.
 * Validators and resolvers are built anew on each call from the shared cart and entity context.
 * GetDiscountTotals feeds GetCartTotals, which negates the sum. ResolveCurrentDiscounts gathers
 * the invalid discounts from every group before deactivating any, keeping them in an instance map.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Core.Enums;
using MileTro.DataModel;
using MileTro.Extensions;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

#endregion

namespace MileTro.Workflow
{
	public class DiscountFactory : IDiscountFactory
	{
		private readonly IMileTroEntities _context;
		private readonly ICartModel _cart;
		/// <summary>
		/// Filled only by ResolveCurrentDiscounts and never cleared, so a second call on the same
		/// instance deactivates the earlier entries again.
		/// </summary>
		private Dictionary<DiscountType, List<IAppliedDiscountInfo>> _invalidDiscounts;

		public DiscountFactory(ICartModel cart)
		{
			// With only a cart supplied, the factory creates its own entity context.
			_context = new MileTroEntities();
			_cart = cart;
			_invalidDiscounts = new Dictionary<DiscountType, List<IAppliedDiscountInfo>>();
		}

		public DiscountFactory(IMileTroEntities context, ICartModel cart)
		{
			_context = context;
			_cart = cart;
			_invalidDiscounts = new Dictionary<DiscountType, List<IAppliedDiscountInfo>>();
		}

		public virtual decimal GetDiscountTotals()
		{
			decimal discountTotal = 0.00m;
			// One validator runs per distinct type ID and reads the cart itself; group contents go
			// unused. Two active order-amount discounts plus one product discount give two
			// validator calls.
			var groupedDiscounts = _cart.Discounts.Where(x => x.Active).GroupBy(x => x.DiscountTypeID).Select(g => new { Key = g.Key, Group = g });
			foreach (var discountGroup in groupedDiscounts)
			{
				IDiscountRulesValidator validator = GetDiscountValidator((DiscountType)discountGroup.Key);
				discountTotal += validator.GetDiscountTotals();
			}
			return discountTotal;
		}

		public virtual IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			var discountLineItemList = new List<ISalesItemBaseModel>();
			var groupedDiscounts = _cart.Discounts.Where(x => x.Active).GroupBy(x => x.DiscountTypeID).Select(g => new { Key = g.Key, Group = g });
			foreach (var discountGroup in groupedDiscounts)
			{
				var validator = GetDiscountValidator((DiscountType)discountGroup.Key);
				// Validation runs before line items are requested, but its returned map is
				// discarded here.
				validator.ValidateCurrentDiscounts();
				discountLineItemList.AddRange(validator.GetCartLineItems().ToList());
			}
			return discountLineItemList;
		}

		public ICartTotals GetCartTotals(ICartTotals originalTotals)
		{
			// Negated so discounts subtract in Total: subtotal 100, tax 8, discounts 15, shipping
			// 5, no handling or fees gives 98.
			decimal totalDiscounts = -GetDiscountTotals();
			// SubTotal comes from the cart, not originalTotals, while the other figures come from
			// originalTotals.
			ICartTotals adjustedCartTotals = new CartTotals
			{
				SubTotal = _cart.Totals.SubTotal,
				Tax = originalTotals.Tax,
				Shipping = originalTotals.Shipping,
				Handling = originalTotals.Handling,
				Discounts = totalDiscounts,
				Fees = originalTotals.Fees,
				Total = _cart.Totals.SubTotal +
				        originalTotals.Tax +
				        totalDiscounts +
				        originalTotals.Shipping +
				        originalTotals.Handling +
				        originalTotals.Fees
			};
			return adjustedCartTotals;
		}

		public IResponseStatus ResolveDiscount(string code)
		{
			// If DiscountCodes is null or no active code matches, dCode is null and the method
			// throws rather than returning an error status.
			IDiscountCode dCode = _context.DiscountCodes?.FilterByActive().FirstOrDefault(dc => dc.Code == code);

			if (dCode == null)
			{
				throw new ArgumentException("Invalid Discount Code");
			}
			bool isValid;
			IDiscountModel dModel = DiscountMapper.Map(dCode.Discount);
			var type = (DiscountType)dCode.Discount.DiscountTypeID;
			var validator = GetDiscountValidator(type);
			var status = validator.ValidateAddDiscount(dModel);
			// Any status text other than a boolean string leaves isValid false and takes the error
			// path.
			bool.TryParse(status.Status, out isValid);
			if (!isValid)
			{
				// Status is "True" when the validator rejected the discount yet recorded no
				// errors.
				return new ResponseStatus
				{
					Errors = validator.ErrorList,
					Status = (!validator.ErrorList.Any()).ToString()
				};
			}
			IDiscountResolver discountResolver = GetDiscountResolver(type);
			return discountResolver.AddDiscount(dCode.Discount);
		}

		public IResponseStatus ResolveCurrentDiscounts()
		{
			var groupedDiscounts =
				_cart.Discounts.Where(x => x.Active).GroupBy(x => x.DiscountTypeID).Select(g => new { Key = g.Key, Group = g });

			// First Group the discounts and get invalid ones
			foreach (var discountGroup in groupedDiscounts)
			{
				var discountRulesValidator = GetDiscountValidator((DiscountType)discountGroup.Key);
				// When several groups report the same type, their lists are concatenated under one
				// key.
				foreach (var invalid in discountRulesValidator.ValidateCurrentDiscounts())
					_invalidDiscounts[invalid.Key] = _invalidDiscounts.ContainsKey(invalid.Key) ? _invalidDiscounts[invalid.Key].Concat(invalid.Value).ToList() : invalid.Value;
			}
			
			//Then deactivate them by finding the discount Resolver
			foreach (var discountType in _invalidDiscounts.Keys)
			{
				// Types without a resolver throw NotImplementedException here, after earlier types
				// may already be deactivated.
				IDiscountResolver resolver = GetDiscountResolver(discountType);
				List<IAppliedDiscountInfo> invalidDiscounts = _invalidDiscounts[discountType];
				foreach (IAppliedDiscountInfo invalidDiscount in invalidDiscounts)
				{
					resolver.DeactivateDiscount(invalidDiscount);
				}
			}

			// Reports success whatever the deactivations returned.
			IResponseStatus status = new ResponseStatus
			{
				Status = true.ToString()
			};
			return status;
		}

		public IDiscountRulesValidator GetDiscountValidator(DiscountType type)
		{
			switch (type)
			{
				case DiscountType.OrderAmount:
					return new OrderDiscountRulesValidator
					{
						Cart = _cart,
						Entities = _context
					};
				case DiscountType.ShippingAmount:
					return new ShippingDiscountRulesValidator
					{
						Cart = _cart,
						Entities = _context
					};
				case DiscountType.ProductSelections:
					return new ProductDiscountRulesValidator
					{
						Cart = _cart,
						Entities = _context
					};
				// Types other than the three named ones use the base validator.
				default:
					return new DiscountRulesValidator()
					{
						Cart = _cart,
						Entities = _context
					};
			}
		}

		IDiscountResolver GetDiscountResolver(DiscountType type)
		{
			switch (type)
			{
				case DiscountType.ProductSelections:
					return new ProductDiscountResolver(_cart , _context);
				case DiscountType.OrderAmount:
				case DiscountType.ShippingAmount:
					return new OrderDiscountResolver(_cart , _context);
				default:
					// Only product-selection, order-amount and shipping-amount types have
					// resolvers; shipping shares the order resolver.
					throw new NotImplementedException();
			}
		}

		public IResponseStatus RemoveDiscount(IAppliedDiscountInfo discountInfo, string cartDiscountType, bool usesAppliedID)
		{
			// The string is matched against the enum's descriptions; usesAppliedID is not read.
			var discountType = cartDiscountType.GetValueFromDescription<DiscountType>();
			var discountResolver = GetDiscountResolver(discountType);
			return discountResolver.DeactivateDiscount(discountInfo);
		}
	}
}
