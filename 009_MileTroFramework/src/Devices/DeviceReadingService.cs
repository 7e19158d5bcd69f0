/*
 * Serves a user's device readings over three POST endpoints: a paged sync history, removal of
 * history at a sync time, and dashboard readings. Each handler first requires a current user with
 * an ID and throws InvalidOperationException otherwise, then delegates to
 * Workflows.DeviceReadings. The dashboard handler may also record a last-seen date through
 * Workflows.UserGroups.
 */
using ServiceStack;
using System;
using MileTro.Models;
using System.Collections.Generic;
using System.Linq;
using MileTro.Models.Devices;

namespace MileTro.Framework.Devices
{
	[Route("/Devices/GetUserReadings", "POST", Summary = "Get All Accounts")]
	public class GetUserDeviceReadings : DeviceSearchModel, IReturn<DashboardModel>
	{
	}

	[Route("/Devices/RemoveHistory", "POST", Summary = "Get All Accounts")]
	public class RemoveHistory : IReturn<bool>
	{
		[ApiMember(Name = "SyncTime", IsRequired = true, DataType = "DateTime", ParameterType = "body", Description = "Sync History date and time")]
		public DateTime SyncTime { get; set; }
	}

	[Route("/Devices/SyncHistory", "POST", Summary = "Get All Accounts")]
	public class SyncHistory : DeviceSearchModel, IReturn<PagedSyncHistory>
	{
	}


	public class PagedSyncHistory : PagedResults<SyncHistoryModel>
	{
	}

	public class DeviceReadingService : MileTroServiceBase
	{
		
		public PagedSyncHistory Any(SyncHistory request)
		{
			var userId = CurrentUser?.ID ?? throw new InvalidOperationException("User must be logged in");
			int totalPages, totalCount;
			// The workflow fills totalPages and totalCount through out parameters, while
			// CurrentCount is only the size of the returned page.
			var readings = Workflows.DeviceReadings.SyncHistory(userId, request, out totalPages, out totalCount);
			// CurrentPage echoes Paging.StartIndex, or 1 when the request has no Paging.
			var pagedResults = new PagedSyncHistory
			{
				Results = readings.Cast<SyncHistoryModel>().ToList(),
				TotalPages = totalPages,
				TotalCount = totalCount,
				CurrentCount = readings.Count,
				CurrentPage = request.Paging?.StartIndex ?? 1
			};

			return pagedResults;
		}

		public bool Any(RemoveHistory request)
		{
			var userId = CurrentUser?.ID ?? throw new InvalidOperationException("User must be logged in");
			return Workflows.DeviceReadings.RemoveSyncHistory(userId, request.SyncTime);
		}

		public DashboardModel Any(GetUserDeviceReadings request)
		{

			var user = CurrentUser;

			if (CurrentUser?.ID == null)
			{
				throw new InvalidOperationException("User must be logged in");
			}

			// A UserID of 0 means the caller's own readings, so it is set to the caller's ID and
			// no last-seen date is recorded. A caller whose user type is named "Support Team"
			// records none either.
			var canRemove = true;
			if (request.UserID == 0)
			{
				request.UserID = user.ID.GetValueOrDefault();
				canRemove = false;
			}
			else if (Workflows.Users.Get(CurrentUser.ID.GetValueOrDefault()).Type.Name == "Support Team")
			{
				canRemove = false;
			}
			
			var output = Workflows.DeviceReadings.GetReadingsForDashboard(request, user.ID.GetValueOrDefault());

            if (canRemove) Workflows.UserGroups.UpdateLastSeenDate(CurrentUser.ID.Value, request.UserID);
			// The as cast yields null if the workflow result is not a DashboardModel.
			return output as DashboardModel;
		}
	}
}
