/*
 * Declares the device contract on the generic base workflow over the device model, search model
 * and entity types, adding sync, a sync check per user and serial number, and lookups by user.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Models.Devices;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Device workflow
	/// </summary>
	public interface IDeviceWorkflow : IWorkflowForBases<IDeviceModel, IDeviceSearchModel, IDevice, Device>
	{
		IDeviceModel Sync(IDeviceModel device);
		DeviceSyncStatusResponse CanSyncDevice(int userId, string deviceSerialNumber);
		IDeviceModel GetByUserAndType(int userID, string deviceTypeName);
		List<IDeviceModel> GetUserDevices(int userID);
	}
}
