/*
 * Declares a resolver that adds no behavior of its own and inherits everything from
 * OrderDiscountResolver unchanged.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Workflow
{
    public class ShippingDiscountResolver : OrderDiscountResolver
    {
        /// <summary>
        /// Hands the cart and context straight to the base constructor, without checks.
        /// </summary>
        public ShippingDiscountResolver(ICartModel cart, IMileTroEntities context) : base(cart, context) { }
    }
}
