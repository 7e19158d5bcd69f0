/*
 * Price point tier with no members of its own; everything it holds comes from TypableBaseModel.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class PricePointModel : TypableBaseModel, IPricePointModel
    {
    }
}
