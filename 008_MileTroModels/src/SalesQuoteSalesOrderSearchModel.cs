/*
 * SalesQuoteSalesOrder search filter that declares nothing itself, so it takes every field, ID
 * included, from the plain search base.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("SalesQuoteSalesOrder Searchable Base Object")]
    [DebuggerStepThrough]
    [DebuggerDisplay("SalesQuoteSalesOrderSearchModel (ID:{ID})")]
    public class SalesQuoteSalesOrderSearchModel
        : BaseSearchModel
        , ISalesQuoteSalesOrderSearchModel
    {
    }
}
