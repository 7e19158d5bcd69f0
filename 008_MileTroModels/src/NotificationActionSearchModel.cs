/*
 * Notification action search filter; like the notification and message filters, it adds nothing to
 * the plain search base's criteria.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("NotificationAction Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("NotificationActionSearchModel (ID:{ID})")]
    public class NotificationActionSearchModel
        : BaseSearchModel
        , INotificationActionSearchModel
    {
    }
}
