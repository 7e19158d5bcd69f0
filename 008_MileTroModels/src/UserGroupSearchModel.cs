/*
 * User group search filter that extends the plain search base without changes and is labeled for
 * the ServiceStack API metadata.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("UserGroup Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("UserGroupSearchModel (ID:{ID})")]
    public class UserGroupSearchModel
        : BaseSearchModel
        , IUserGroupSearchModel
    {
    }
}
