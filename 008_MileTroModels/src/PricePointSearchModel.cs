/*
 * Price point search filter treated as a typable lookup; it inherits DisplayName from the typable
 * search base as well as the nameable criteria.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("PricePoint Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("PricePointSearchModel (ID:{ID} N:{Name})")]
    public class PricePointSearchModel
        : TypableBaseSearchModel
        , IPricePointSearchModel
    {
    }
}
