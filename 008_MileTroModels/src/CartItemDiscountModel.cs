/*
 * Ties a discount to a cart line; the inherited SalesItem reads and writes the same CartItem,
 * casting on set.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class CartItemDiscountModel : SalesItemDiscountBaseModel<ISalesItemBaseModel>, IAppliedCartItemDiscountModel
    {
        public SalesItemBaseModel CartItem { get; set; }
        public override ISalesItemBaseModel SalesItem
        {
            get { return CartItem; }
            set { CartItem = (SalesItemBaseModel)value; }
        }
    }
}
