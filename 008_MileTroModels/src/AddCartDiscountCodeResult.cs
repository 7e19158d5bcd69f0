/*
 * Holds the outcome of adding a cart discount code, with a message.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class AddCartDiscountCodeResult : IAddCartDiscountCodeResult
    {
        public bool Success { get; set; }
        public bool Valid { get; set; }
        public string Message { get; set; }
    }
}
