/*
 * User consent search filter with an empty body; it relies on the plain search base and shows only
 * its ID when debugging.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("UserConsent Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("UserConsentSearchModel (ID:{ID})")]
    public class UserConsentSearchModel
        : BaseSearchModel
        , IUserConsentSearchModel
    {
    }
}
