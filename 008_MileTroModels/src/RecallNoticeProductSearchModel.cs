/*
 * Recall-notice-product search filter on the plain search base rather than the nameable one, so
 * its debugger display shows only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("RecallNoticeProduct Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("RecallNoticeProductSearchModel (ID:{ID})")]
    public class RecallNoticeProductSearchModel
        : BaseSearchModel
        , IRecallNoticeProductSearchModel
    {
    }
}
