/*
 * Search filter for SalesOrderSalesInvoice records; the body is empty, so requests carry only the
 * plain search base's fields, and the debugger shows the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("SalesOrderSalesInvoice Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("SalesOrderSalesInvoiceSearchModel (ID:{ID})")]
    public class SalesOrderSalesInvoiceSearchModel
        : BaseSearchModel
        , ISalesOrderSalesInvoiceSearchModel
    {
    }
}
