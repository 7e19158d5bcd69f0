/*
 * Account review search filter with no fields of its own; it takes its criteria from the plain
 * search base and shows the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("AccountReview Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("AccountReviewSearchModel (ID:{ID})")]
    public class AccountReviewSearchModel
        : BaseSearchModel
        , IAccountReviewSearchModel
    {
    }
}
