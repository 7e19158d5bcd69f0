/*
 * Account user search filter built on the plain search base rather than the nameable one, so its
 * debugger display shows only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("AccountUser Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("AccountUserSearchModel (ID:{ID})")]
    public class AccountUserSearchModel
        : BaseSearchModel
        , IAccountUserSearchModel
    {
    }
}
