/*
 * Notification search filter that inherits everything from the plain search base and shows its ID
 * in the debugger.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Notification Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("NotificationSearchModel (ID:{ID})")]
	public class NotificationSearchModel
		: BaseSearchModel
		, INotificationSearchModel
	{
	}
}
