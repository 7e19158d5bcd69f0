/*
 * User activity search filter; it inherits every criterion from the plain search base and adds no
 * fields of its own.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("UserActivity Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("UserActivitySearchModel (ID:{ID})")]
    public class UserActivitySearchModel
        : BaseSearchModel
        , IUserActivitySearchModel
    {
    }
}
