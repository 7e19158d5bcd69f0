/*
 * Checks discounts against a cart. Setting Cart loads its discount list and resets the shared
 * ErrorList and BadDiscounts, so it must be assigned before any other call. ValidateAddDiscount
 * applies activity, date, combination and usage-limit rules to a candidate.
 * ValidateCurrentDiscounts walks the cart's discounts by priority and flags those that push the
 * subtotal below zero. Both record problems through AddMessage, and GetDiscountImpact supplies the
 * money value of each discount.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using MileTro.Core.Enums;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Workflow;
	using MileTro.Models;

	public class DiscountRulesValidator : IDiscountRulesValidator
	{
		protected List<IDiscountModel> CartDiscountItems;
		/// <summary>
		/// Discount types that subclasses leave out when summing the impact of existing discounts;
		/// only Order is listed.
		/// </summary>
		protected List<DiscountType> ExcludeFromTotalsCalculations = new List<DiscountType>{ DiscountType.Order };

		private ICartModel cart;

		public IDictionary<DiscountType, List<int>> BadDiscounts { get; set; }

		public IMileTroEntities Entities { get; set; }

		public ICartModel Cart
		{
			get
			{
				return this.cart;
			}
			set
			{
				this.cart = value;
				// A null discount list becomes an empty one, so the LINQ checks below never run on
				// null.
				this.CartDiscountItems = (this.cart.Discounts ?? new List<IDiscountModel>());
				this.ErrorList = new List<IResponseError>();
				// Only these four types get keys, so indexing BadDiscounts with any other type
				// throws.
				this.BadDiscounts = new Dictionary<DiscountType, List<int>>
					{
						{ DiscountType.Product, new List<int>() },
						{ DiscountType.Order, new List<int>() },
						{ DiscountType.Group, new List<int>() },
						{ DiscountType.ShippingAmount, new List<int>() }
					};
			}
		}

		public virtual IResponseStatus ValidateAddDiscount(IDiscountModel discount)
		{
			// Active Check
			if (!discount.Active || !discount.Enable)
			{
				this.AddMessage("ERROR", "DateError", "Invalid Discount code");
			}

			// Date Check.
			if (discount.StartDate > DateExtensions.GenDateTime)
			{
				this.AddMessage("ERROR", "DateError", "Discount hasn't started yet");
			}
			if (discount.EndDate < DateExtensions.GenDateTime)
			{
				this.AddMessage("ERROR", "DateError", "Discount ended");
			}

			// Example: a non-combinable discount with ID 5 is refused if the cart already holds
			// any discount whose ID is not 5.
			if (!discount.CanCombine && this.CartDiscountItems.Any(cd => cd.ID != discount.ID))
			{
				this.AddMessage("ERROR", "MultipleDiscountError", "Discount can not be combined with another");
			}
			if(this.CartDiscountItems.Any(cd=>!cd.CanCombine && (cd.ID != discount.ID)))
			{
				this.AddMessage("ERROR", "MultipleDiscountError", "The current discounts can not be combined with other discounts");
			}
			// With UsageLimit 2 and two copies of this ID already in the cart, 2 < 2 fails and the
			// add is refused.
			if(discount.UsageLimitByUser && !(this.CartDiscountItems.Count( cid=>cid.ID==discount.ID)<discount.UsageLimit))
			{
				this.AddMessage("ERROR", "MultipleDiscountError", "You can not add more of the current discount to the cart");
			}
			// Errors receives a copy, but ErrorList keeps growing across calls until Cart is set
			// again.
			return new ResponseStatus { Errors = this.ErrorList.ToList(), Status = (!this.ErrorList.Any()).ToString() };
		}

		public virtual Dictionary<DiscountType, List<IAppliedDiscountInfo>> ValidateCurrentDiscounts()
		{
			var discounts = new Dictionary<DiscountType, List<IAppliedDiscountInfo>>();
			var tmpTotal = 0.00M;
			// With a zero subtotal, every cart discount, active or not, is returned grouped by its
			// type.
			if (this.Cart.Totals.SubTotal == 0.00M)
			{
				foreach (var disc in this.CartDiscountItems)
				{
					var discountType = (DiscountType)disc.DiscountTypeID;
					if (!discounts.ContainsKey(discountType))
					{
						discounts[discountType] = new List<IAppliedDiscountInfo>();
					}
					discounts[discountType].Add(new AppliedDiscountInfo{ DiscountID = disc.ID.GetValueOrDefault()});
				}

				return discounts;
			}
			// Example: with a subtotal of 100 and impacts of 60 then 50 in priority order, the
			// first leaves 40 and the second brings the running total to 110, so only the second
			// is flagged. A flagged impact stays in tmpTotal for later comparisons.
			foreach (var discount in this.CartDiscountItems.Where(x => x.Active).OrderBy(x=>x.Priority))
			{
				tmpTotal += this.GetDiscountImpact(discount);
				if (this.Cart.Totals.SubTotal - tmpTotal < 0.00M)
				{
					this.AddMessage("INVALID", discount.ID.ToString(), discount.DiscountTypeID.ToString());
					var invalidType = (DiscountType)discount.DiscountTypeID;
					if (!discounts.ContainsKey(invalidType))
					{
						discounts[invalidType] = new List<IAppliedDiscountInfo>();
					}
					discounts[invalidType].Add(new AppliedDiscountInfo{ DiscountID = discount.ID.GetValueOrDefault()});
				}
			}
			return discounts;
		}

		public virtual decimal GetDiscountImpact(IDiscountModel discount)
		{
			// Amount discounts count at face value; any other value type is read as a percentage
			// of the subtotal, so 15 on a subtotal of 200 gives 200 * 0.15 = 30.
			var discountImpactTotals = discount.ValueType == (int)DiscountValueType.Ammount ? discount.Value : this.Cart.Totals.SubTotal * (discount.Value / 100);
			return discountImpactTotals;
		}

		protected void AddMessage(string key, string summary, string details)
		{
			this.ErrorList.Add(new ResponseError { Key = key, Summary = summary, Details = details });
		}

		public List<IResponseError> ErrorList { get; set; }

		public virtual IEnumerable<ISalesItemBaseModel> GetCartLineItems()
		{
			return new List<ISalesItemBaseModel>();
		}

		public virtual decimal GetDiscountTotals()
		{
			return 0.00M;
		}
	}
}
