/*
 * Account address search filter with no fields of its own; all its criteria, including the ID and
 * Name shown in the debugger, come from the nameable search base.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("AccountAddress Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("AccountAddressSearchModel (ID:{ID} N:{Name})")]
    public class AccountAddressSearchModel
        : NameableBaseSearchModel
        , IAccountAddressSearchModel
    {
    }
}
