/*
 * Breakdown of cart charges; Total is stored, not computed, so nothing here ensures it matches the
 * other components.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CartTotals : ICartTotals
    {
        public decimal SubTotal { get; set; }
        public decimal Shipping { get; set; }
        public decimal Discounts { get; set; }
        public decimal Fees { get; set; }
        public decimal Handling { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }

    }
}
