/*
 * Search criteria for discounts, adding nothing to the nameable base search.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
 
namespace MileTro.Models
{
    public class DiscountSearchModel : NameableBaseSearchModel, IDiscountSearchModel
    {
    }
}
