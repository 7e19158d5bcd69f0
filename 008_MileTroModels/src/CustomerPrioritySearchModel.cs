/*
 * Customer priority search filter; all its fields, from DisplayName in the typable search base
 * down to ID and Name, are inherited unchanged.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CustomerPriority Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CustomerPrioritySearchModel (ID:{ID} N:{Name})")]
    public class CustomerPrioritySearchModel
        : TypableBaseSearchModel
        , ICustomerPrioritySearchModel
    {
    }
}
