/*
 * Notification message search filter built on the plain search base with no fields of its own; its
 * debugger display lists only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("NotificationMessage Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("NotificationMessageSearchModel (ID:{ID})")]
    public class NotificationMessageSearchModel
        : BaseSearchModel
        , INotificationMessageSearchModel
    {
    }
}
