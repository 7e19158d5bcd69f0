#region Imports

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models.Devices;
using StructureMap;

#endregion

namespace MileTro.Workflow
{
    /// <summary>
    /// The device device workflow.
    /// </summary>
    public partial class DeviceWorkflow : IDeviceWorkflow
    {
        #region Properties

        /// <summary>
        /// Gets the device reading type by name workflow
        /// </summary>
        private IDeviceReadingTypeWorkflow DeviceReadingTypeWorkflow { get; }

        /// <summary>
        /// Gets the type by name workflow
        /// </summary>
        private IDeviceTypeWorkflow DeviceTypeWorkflow { get; }

        /// <summary>
        /// Gets the user by name workflow
        /// </summary>
        private IUserWorkflow UserWorkflow { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the by type and user from the data source.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <param name="deviceTypeName">Name of the device type.</param>
        /// <returns>
        /// The item item.
        /// </returns>
        public IDeviceModel GetByUserAndType(int userID, string deviceTypeName)
        {
            // Also prefetch related tables with the include statement
            var result = EntityContext.Devices.Include(d => d.User)
                .Include(d => d.User.Attributes)
                .Include(d => d.DeviceReadings)
                .FirstOrDefault(d => d.Active && d.UserID == userID && d.Type.Name == deviceTypeName);
            if (null == result)
            {
                return null;
            }

            IDeviceModel model = BaseModelMapper.MapDeviceModelFromEntityFull(result);
            return model;
        }

        /// <summary>
        /// The assign additional properties.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="model">The model.</param>
        protected override void AssignAdditionalProperties(IDevice entity, IDeviceModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);
            entity.UserID = model.UserID;
            entity.Version = model.Version;
            entity.Name = model.Name;

            // Create the device type
            this.AssociateDeviceType(entity, model, timestamp);

            // Create the associated device items
            this.AssociateDeviceItems(model, entity, timestamp);
        }

        /// <summary>
        /// Gets the devices of a user
        /// </summary>
        /// <param name="userID">
        /// The user ID.
        /// </param>
        /// <returns>
        /// The <see><cref>List</cref></see> of device models
        /// </returns>
        public List<IDeviceModel> GetUserDevices(int userID)
        {
            var results = EntityContext.Devices.Where(d => d.Active && d.UserID == userID)
                .ToList().Select(MapFromConcreteLite)
                .ToList();
            return results;
        }

        /// <summary>
        /// Syncs a device and readings and returns the the synced device model
        /// </summary>
        /// <param name="device">
        /// The device.
        /// </param>
        /// <returns>
        /// The <see cref="Device"/>.
        /// </returns>
        public IDeviceModel Sync(IDeviceModel device)
        {
            var needsReassignment = false;

            if (device.UserID == null || device.UserID == 0)
            {
                // ERROR: No user id
                throw new InvalidOperationException("A UserID needs to be specified");
            }

            if (string.IsNullOrEmpty(device.CustomKey))
            {
                // ERROR: No custom key (device serial number)
                throw new InvalidOperationException("Device serial number is required");
            }

            // Verify there is actually a user and get all of it's devices
            IUserModel user = UserWorkflow.Get((int)device.UserID);

            if (user.Devices != null)
            {
                // Verify that there is not another device of the same type with a different serial number already associated with this user
                IDeviceModel other = user.Devices.FirstOrDefault(d => d.Active && d.TypeName == "GlucoseMeter");

                // No other devices of this type, we need to create a new one
                if (null == other)
                {
                    needsReassignment = true;
                }

                // There is another device of the same type (GlucoseMeter) but it has a different serial number, we can't agregate more than only 
                // device of the same across the same user at the same time.
                if (null != other && other.CustomKey != device.CustomKey)
                {
                    // ERROR: Another glucose meter associated with this user
                    throw new InvalidOperationException("This user already has a glucose meter associated with him. Cannot associate more than 1 device");
                }
            }
            else
            {
                // No devices associated with this user
                needsReassignment = true;
            }

            if (needsReassignment)
            {
                var existingDevice = EntityContext.Devices.SingleOrDefault(d => d.CustomKey == device.CustomKey);

                if (null == existingDevice)
                {
                    return Create(device);
                }

                if (existingDevice.Active)
                {
                    // ERROR: This device is already associated with a different user account
                    throw new InvalidOperationException("This device is already linked to another user");
                }

                // This is a reactivation and a reassignment of a device
                existingDevice.Active = true;
                existingDevice.UserID = device.UserID;
                existingDevice.DeviceReadings = new List<DeviceReading>();

                return this.SyncDeviceReadings(device, existingDevice, DateTime.Now);
            }
            else
            {
                // Verify that the device to sync is in fact among the device list for this user
                DataModel.Device result = EntityContext.Devices.FirstOrDefault(d => d.Active && d.CustomKey == device.CustomKey);

                // Its not added to the list of devices, there is an error
                if (result == null)
                {
                    return null;
                }

                // It is in the list, sync them and return the synced object
                return this.SyncDeviceReadings(device, result, DateTime.Now);
            }
        }

        /// <summary>
        /// Check if the device serial number is associated with any user
        /// </summary>
        /// <param name="userId">
        /// Id of the user who we are loging into
        /// </param>
        /// <param name="deviceSerialNumber">
        /// The device Serial Number.
        /// </param>
        /// <returns>
        /// The <see cref="DeviceSyncStatusResponse"/>.
        /// </returns>
        public DeviceSyncStatusResponse CanSyncDevice(int userId, string deviceSerialNumber)
        {
            var user = UserWorkflow.Get(userId);
            if (user == null)
            {
                return new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.Error };
            }

            IDeviceModel device = this.Get(deviceSerialNumber);

            if (device == null
                && (user.Devices == null || !user.Devices.Any()))
            {
                // Case 1: There is no device with such serial number and this user id has no devices.
                // Then no sync nor subscribe required. He could work in offline mode.
                var response = new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.NewDevice, UserID = userId };
                return response;
            }

            if (user.Type.Name == "Patient")
            {
                // Case 2: The patient themselves try to log in with a device, only
                // return a sync status if the device is assigned to them, otherwise they
                // are signing into a device associated with another user.
                if (device == null)
                {
                    return new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.Error };
                }

                bool deviceBelongsToCaller = user.Devices != null && user.Devices.Any(d => d.ID == device.ID);
                return new DeviceSyncStatusResponse
                {
                    DeviceSyncStatus = deviceBelongsToCaller ? DeviceSyncStatus.OK : DeviceSyncStatus.Error,
                    UserID = userId
                };
            }

            if (user.Type.Name != "Healthcare Provider")
            {
                // Case 3: Users that are neither patients nor healthcare providers cannot sync
                return new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.Error };
            }

            // Case 4: The alleged PROVIDER wants to log in.  So far nothing prevents a Conzumer use from masquerading as a
            // Healthcare Professional, but in the future when we allow account management in the
            // Web application then all users must happen via a PROVIDER account anyway.
            var ownedUsers = EntityContext.UserGroups.Where(us => us.Group.UserID == userId).Select(us => us.UserID ).ToList();
            var deviceOwnerOk = device?.UserID != null && ownedUsers.Contains(device.UserID.Value);
            return deviceOwnerOk
                ? new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.OK, UserID = (int)device.UserID }
                : new DeviceSyncStatusResponse { DeviceSyncStatus = DeviceSyncStatus.Error };
        }

        /// <summary>
        /// Associates the device type given to this device
        /// </summary>
        /// <param name="entity">
        /// The device <see cref="IDevice"/>.
        /// </param>
        /// <param name="model">
        /// The <see cref="IDeviceModel"/> to sync.
        /// </param>
        /// <param name="timestamp">
        /// The device sync timestamp.
        /// </param>
        private void AssociateDeviceType(IDevice entity, IDeviceModel model, DateTime timestamp = default(DateTime))
        {
            // Leave if there is no type to be assigned to this device
            if (model.Type == null && string.IsNullOrEmpty(model.TypeName))
            {
                return;
            }

            var type = DeviceTypeWorkflow.GetByName(model.Type?.Name ?? model.TypeName)
                       ?? DeviceTypeWorkflow.Create(model.Type);

            entity.TypeID = type.ID;
        }

        /// <summary>
        /// Syncs the device readings into the entity passed
        /// </summary>
        /// <param name="model">
        /// The <see cref="IDeviceModel"/> model to be synced.
        /// </param>
        /// <param name="entity">
        /// The <see cref="IDevice"/> entity which function will save.
        /// </param>
        /// <param name="timestamp">
        /// The Timestamp.
        /// </param>
        /// <returns>
        /// The <see cref="IDeviceModel"/> that was saved.
        /// </returns>
        private IDeviceModel SyncDeviceReadings(IDeviceModel model, IDevice entity, DateTime timestamp = default(DateTime))
        {
            // Create the device readings
            foreach (IDeviceReadingModel reading in model.DeviceReadings ?? new List<IDeviceReadingModel>())
            {
                // Defensive programming: Ignore empty readings
                if (string.IsNullOrWhiteSpace(reading.Reading))
                {
                    continue;
                }

                // Defensive programming: Ignore duplicate readings
                var exists = entity.DeviceReadings.Any(dr => dr.ReadingDate == reading.ReadingDate && dr.Active);

                if (exists)
                {
                    continue;
                }

                // Sync the DeviceReadingType; a reading that carries only its TypeID keeps it
                if (reading.Type != null)
                {
                    var type = DeviceReadingTypeWorkflow.GetByName(reading.Type.Name)
                          ?? DeviceReadingTypeWorkflow.Create(reading.Type);

                    reading.Type = type;
                    reading.TypeID = type.ID.GetValueOrDefault();
                }
                reading.Active = true;

                // Create the device readings
                var newDeviceReadingEntity = reading.CreateDeviceReadingEntity(timestamp, timestamp);

                // Add it to the existing device
                entity.DeviceReadings.Add(newDeviceReadingEntity);
            }

            // Save all data added above
            SavePrimaryUnitOfWork();

            // Get the newly created object
            IDeviceModel saved = Get(entity.ID);

            return saved;
        }

        /// <summary>
        /// Associates the device readings with the record
        /// </summary>
        /// <param name="model">
        /// The model to be examined
        /// </param>
        /// <param name="entity">
        /// The entity which we'll be saving
        /// </param>
        /// <param name="timestamp">
        /// The timestamp.
        /// </param>
        private void AssociateDeviceItems(IDeviceModel model, IDevice entity, DateTime timestamp = default(DateTime))
        {
            // No device readings were sent to be saved, then leave the function.
            if (model.DeviceReadings == null)
            {
                return;
            }

            // Create the device readings
            foreach (IDeviceReadingModel deviceReadingModel in model.DeviceReadings)
            {
                // Defensive programming: Ignore empty readings
                if (string.IsNullOrWhiteSpace(deviceReadingModel.Reading))
                {
                    continue;
                }

                // Defensive programming: Ignore duplicate readings
                var exists = entity.DeviceReadings.Any(dr => dr.ReadingDate == deviceReadingModel.ReadingDate);

                if (exists)
                {
                    continue;
                }

                // This is a new reading to be created, not a reassignment
                if (deviceReadingModel.TypeID == 0 && deviceReadingModel.Type != null)
                {
                    // Sync the DeviceReadingType
                    var type = DeviceReadingTypeWorkflow.GetByName(deviceReadingModel.Type.Name)
                          ?? DeviceReadingTypeWorkflow.Create(deviceReadingModel.Type);

                    deviceReadingModel.Type = type;
                    deviceReadingModel.TypeID = type.ID.GetValueOrDefault();
                }

                // Create the device readings
                var newDeviceReadingEntity = deviceReadingModel.CreateDeviceReadingEntity(timestamp, timestamp);
                newDeviceReadingEntity.Active = true;

                // Add it to the existing device
                entity.DeviceReadings.Add(newDeviceReadingEntity);
            }
        }
        #endregion
    }
}
