/*
 * Declares the device reading workflow over the device reading types. It adds readings by DateTime
 * range and user, a dashboard built from a device search and a requester ID, device update, serial
 * number change and transfer, and paged sync history with removal by date.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Models.Devices;
using System;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IDeviceReadingWorkflow : IWorkflowForBases<IDeviceReadingModel, IDeviceReadingSearchModel, IDeviceReading, DeviceReading>, IWorkflowBaseHasAll<IDeviceReadingModel, IDeviceReadingSearchModel, IDeviceReading, DeviceReading>, IWorkflowBaseHasMaps<DeviceReading, IDeviceReadingModel>, IWorkflowHasCache<IDeviceReadingModel>, IWorkflowBaseHasGet<IDeviceReadingModel, IDeviceReadingSearchModel>, IWorkflowBaseHasCreateUpdate<IDeviceReadingModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		List<IDeviceReadingModel> GetDevicesInRange(DateTime start, DateTime end, int userID);
		IDashboardModel GetReadingsForDashboard(IDeviceSearchModel search, int requesterID);
		IDeviceModel UpdateUserDevice(IDeviceModel device);
		bool UpdateDeviceSerialNumber(int userID, string serialNumber);
		bool TransferUserDevice(int deviceID, int patientID);
		/// <summary>
		/// userID is given separately from the search model, and total pages and count come back
		/// through out parameters.
		/// </summary>
		List<ISyncHistoryModel> SyncHistory(int userID, IDeviceSearchModel search, out int totalPages, out int totalCount);
		/// <summary>
		/// A sync entry is addressed by user ID and a DateTime rather than by an ID of its own.
		/// </summary>
		bool RemoveSyncHistory(int userID, DateTime syncDate);
	}
}
