/*
 * Search filter for sales item variation records, with no criteria of its own beyond those of the
 * plain search base, such as ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("SalesItemVariation Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("SalesItemVariationSearchModel (ID:{ID})")]
    public class SalesItemVariationSearchModel
        : BaseSearchModel
        , ISalesItemVariationSearchModel
    {
    }
}
