/*
 * Exposes device endpoints for the signed-in user. They link a device to a patient, list and
 * create devices, sync a device, check whether a serial number can sync, and change a serial
 * number. Linking first makes sure the patient belongs to the caller's "all" group and only then
 * transfers the device. Create and sync default the device's UserID to the caller when the body
 * leaves it empty. All data work is delegated to Workflows.
 */
using MileTro.Interfaces.Models;
using MileTro.Models;
using MileTro.Models.Devices;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Framework.Devices
{
	[Route("/Device/LinkToPatient", "POST", Summary = "Use to create a new account")]
	public class LinkDeviceToPatient : IReturn<bool>
	{
		/// <summary>Gets or sets the Device ID.</summary>
		[ApiMember(Name = "DeviceID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Device ID")]
		public int DeviceID { get; set; }

		/// <summary>Gets or sets the Patient ID.</summary>
		[ApiMember(Name = "PatientID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Patient ID")]
		public int PatientID { get; set; }
	}

	[Route("/Device/Create", "POST", Summary = "Use to create a new account")]
	public class CreateDevice : DeviceModel, IReturn<DeviceModel> { }

	[Route("/Device/Sync", "POST", Summary = "Use to create a new account")]
	public class SyncDevice : DeviceModel, IReturn<DeviceModel> { }

	[Route("/Device/Update", "POST", Summary = "Use to update the user device")]
	public class UpdateUserDevice : DeviceModel, IReturn<DeviceModel> { }

	[Route("/Device/Update/DeviceSerialNumber", "POST", Summary = "Use to update the user device")]
	public class UpdateUserDeviceID : IReturn<bool>
	{
		/// <summary>Gets or sets the Device Serial number.</summary>
		[ApiMember(Name = "DeviceSerialNumber", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Device's serial number")]
		public string DeviceSerialNumber { get; set; }
	}

	[Route("/Device/CanSync", "POST", Summary = "Use to create a new account")]
	public class CanSyncDevice : IReturn<DeviceSyncStatusResponse>
	{
		/// <summary>Gets or sets the Device Serial number.</summary>
		[ApiMember(Name = "DeviceSerialNumber", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Device's serial number")]
		public string DeviceSerialNumber { get; set; }
	}

	public class DeviceService : MileTroServiceBase
	{
		public bool Any(LinkDeviceToPatient request)
		{
			// Throws a 401 HttpError when there is no session user or the user has no ID.
			var userID = CurrentUser?.ID ?? throw HttpError.Unauthorized("Error - user needs to be logged in");

			var result = Workflows.UserGroups.IsMyPatient(userID, request.PatientID);

			// Group membership is added only when the patient is not already linked to this user.
			if (!result)
			{
				//if patient was not found then add to group
				var group = Workflows.Groups.GetGroup("all", userID); //only one "all" by definition of the access control
				// This check catches both a missing group and a group returned without an ID.
				if (group?.ID == null)
					throw new InvalidOperationException("Error - could not find the default group for the Healthcare Provider");
				// Membership is set up before the transfer below, so by the time the device moves,
				// the patient is already in the provider's group.
				Workflows.UserGroups.AddUsertoGroup(request.PatientID, group);
			}
			// The endpoint's answer is the transfer's result alone.
			return Workflows.DeviceReadings.TransferUserDevice(request.DeviceID, request.PatientID);
		}


		public List<DeviceModel> Any(GetDevices request)
		{
			// Same 401 guard as the link endpoint, before any device lookup.
			var userID = CurrentUser?.ID ?? throw HttpError.Unauthorized("Error, User needs to be logged in");

			var resultList = Workflows.Devices.GetUserDevices(userID);

			return resultList.Cast<DeviceModel>().ToList();
		}

		public DeviceModel Any(CreateDevice request)
		{
			var userID = CurrentUser.ID;
			// A UserID sent in the body is kept, and only a null one is replaced by the caller's
			// ID.
			request.UserID = request.UserID ?? userID;
			// UserID (or 0) is checked for a "GlucoseMeter" device whatever type the request
			// names, and when one exists the request goes to UpdateUserDevice instead of Create.
			if (Workflows.Devices.GetByUserAndType(request.UserID ?? 0, "GlucoseMeter") != null) return (DeviceModel)Workflows.DeviceReadings.UpdateUserDevice(request); // a new meter puts the user's old one aside
			return (DeviceModel)Workflows.Devices.Create(request);
		}

		public DeviceModel Any(SyncDevice request)
		{
			var userID = CurrentUser.ID;
			// As with create, an explicit UserID in the body takes precedence over the session
			// user.
			request.UserID = request.UserID ?? userID;
			return (DeviceModel)Workflows.Devices.Sync(request);
		}

		public DeviceSyncStatusResponse Any(CanSyncDevice request)
		{
			var userID = CurrentUser?.ID ?? throw HttpError.Unauthorized("Error - user needs to be logged in");
			// The answer depends on both the caller and the serial number, so the same serial can
			// get different answers for different users.
			var result = Workflows.Devices.CanSyncDevice(userID, request.DeviceSerialNumber);
			return result;
		}

		public DeviceModel Any(UpdateUserDevice request)
		{
			return (DeviceModel)Workflows.DeviceReadings.UpdateUserDevice(request);
		}
		public bool Any(UpdateUserDeviceID request) {
			// A session user without an ID is passed on as 0.
			var userID = CurrentUser.ID ?? default(int);
			return Workflows.DeviceReadings.UpdateDeviceSerialNumber(userID, request.DeviceSerialNumber);
		}
	}
}
