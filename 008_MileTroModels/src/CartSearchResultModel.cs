/*
 * Compact cart-search row with display fields for one product line; decimal Quantity allows
 * fractional amounts.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CartSearchResultModel : BaseModel, ICartSearchResultModel
    {
        public int ShoppingCartItemID { get; set; }
        public string ThumbnailImage { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal ProductPrice { get; set; }
        public decimal Quantity { get; set; }
    }
}
