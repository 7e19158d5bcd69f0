/*
 * Flat row returned by a cart-item search, combining the cart line with product details, prices,
 * quantity and owning user.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack.DataAnnotations;

namespace MileTro.Models
{
    public class CartItemSearchResultModel : BaseModel, ICartItemSearchResultModel
    {
        public int ShoppingCartItemID { get; set; }
        public int ShoppingCartID { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no product ID.
        /// </summary>
        public int? ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductCustomKey { get; set; }
        public string ProductSeoUrl { get; set; }
        /// <summary>
        /// Unit and total price are stored separately; nothing here keeps the total equal to unit
        /// price times Quantity.
        /// </summary>
        public decimal ProductUnitPrice { get; set; }
        public decimal ProductTotalPrice { get; set; }
        public Guid ProductVariantUID { get; set; }
        public string ProductThumbnailImage { get; set; }
        /// <summary>
        /// Decimal, so fractional quantities are allowed.
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Null when no user is linked to the cart.
        /// </summary>
        public int? UserID { get; set; }
    }
}
