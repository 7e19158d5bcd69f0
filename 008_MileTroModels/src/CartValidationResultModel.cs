/*
 * Cart validation verdict; Messages stays null unless a list is assigned.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Models
{
    public class CartValidationResultModel : ICartValidationResultModel
    {
        public bool IsValid { get; set; }
        public List<string> Messages { get; set; }
    }
}
