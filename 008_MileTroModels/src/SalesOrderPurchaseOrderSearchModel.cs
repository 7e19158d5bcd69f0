/*
 * SalesOrderPurchaseOrder search filter with an empty body; all its request fields come from the
 * plain search base, and debugging shows only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("SalesOrderPurchaseOrder Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("SalesOrderPurchaseOrderSearchModel (ID:{ID})")]

    public class SalesOrderPurchaseOrderSearchModel
        : BaseSearchModel
        , ISalesOrderPurchaseOrderSearchModel
    {
    }
}
