/*
 * Recall notice search filter on the nameable search base, with no fields of its own; its debugger
 * display shows ID and Name.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("RecallNotice Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("RecallNoticeSearchModel (ID:{ID} N:{Name})")]
    public class RecallNoticeSearchModel
        : NameableBaseSearchModel
        , IRecallNoticeSearchModel
    {
    }
}
