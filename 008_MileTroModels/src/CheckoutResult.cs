/*
 * Outcome of a checkout; OrderID is nullable, so it can stay null when no order is recorded.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CheckoutResult : ICheckoutResult
    {
        public bool Succeeded { get; set; } 
        public string ErrorMessage { get; set; }
        public int? OrderID { get; set; } 
        public string PaymentTransactionID { get; set; } 
        public string Token { get; set; }
    }
}
