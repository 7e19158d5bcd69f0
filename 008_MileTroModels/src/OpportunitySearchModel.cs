/*
 * Opportunity search filter with an empty body; it takes every criterion from the plain search
 * base rather than the nameable one.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("Opportunity Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("OpportunitySearchModel (ID:{ID})")]
    public class OpportunitySearchModel
        : BaseSearchModel
        , IOpportunitySearchModel
    {
    }
}
