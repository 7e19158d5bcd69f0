/*
 * Stores and queries glucose-meter readings, builds dashboard statistics from them, and moves
 * meter devices and their readings between users. Queries run against EntityContext, and entities
 * are turned into models through BaseModelMapper. Device and user lookups and saves go through the
 * IDeviceWorkflow and IUserWorkflow held by the class. GetReadingsForDashboard pages a user's
 * readings and passes that page to three helpers, which count readings above, below and within the
 * user's thresholds and compute mean and standard deviation. TransferUserDevice hands off to
 * UpdateUserDevice, which moves readings from a user's old active meter onto the new one.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Models.Devices;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Models.Devices;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;
using Group = MileTro.DataModel.Group;

#endregion

namespace MileTro.Workflow
{
    /// <summary>
    /// Workflow for DeviceReading entities; generic create, update and delete come from
    /// WorkflowForBases, while this class adds dashboard, sync-history and device-swap operations.
    /// </summary>
    public class DeviceReadingWorkflow : WorkflowForBases<IDeviceReadingModel, IDeviceReadingSearchModel, IDeviceReading, DeviceReading>, IDeviceReadingWorkflow
    {
        
		/// <summary>
		/// Injected using ioc
		/// </summary>
		private IUserWorkflow UserWorkflow { get; set; }

        /// <summary>
        /// Set by every constructor.
        /// </summary>
        private IGroupWorkflow GroupWorkflow { get; set; }


        /// <summary>
        /// Used to fetch, create and update devices by ID or by CustomKey when readings move
        /// between devices.
        /// </summary>
        private IDeviceWorkflow DeviceWorkflow { get; set; }


        /// <summary>
        /// Gets all the device readings for devices that the user is linked to
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<IDeviceReadingModel> GetDevicesInRange(DateTime start, DateTime end, int userID)
        {
            // Matches both date bounds inclusively and includes inactive readings; the first
            // ToList runs the query so the mapper runs in memory.
            var result = EntityContext.DeviceReadings.Where(r => r.ReadingDate >= start && r.ReadingDate <= end && r.Device.UserID == userID).ToList().Select(BaseModelMapper.MapDeviceReadingModelFromEntityFull).ToList();
            return result;
        }


        /// <summary>
        /// Copies the reading-specific fields from the model onto the entity, after the base class
        /// has applied its shared fields.
        /// </summary>
        protected override void AssignAdditionalProperties(IDeviceReading entity, IDeviceReadingModel model, DateTime timestamp)
        {
            // The base call runs first, so the DeviceID and Active values from the model are the
            // ones that remain.
            base.AssignAdditionalProperties(entity, model, timestamp);
            entity.DeviceID = model.DeviceID;
            entity.Active = model.Active;
        }

        /// <summary>
        /// Builds dashboard data for search.UserID's active "GlucoseMeter" device; requesterID is
        /// not read here.
        /// </summary>
        public IDashboardModel GetReadingsForDashboard(IDeviceSearchModel search, int requesterID)
        {
            var user = UserWorkflow.Get(search.UserID);
            // Nullable ID, so the query below compares against null when the user has no active
            // meter.
            var device = user.Devices.FirstOrDefault(d => d.Active && d.TypeName == "GlucoseMeter")?.ID;
            // The thresholds are returned as the raw attribute strings, while parsed copies drive
            // the counts.
            var over = user.Attributes.FirstOrDefault(a => a.Name == "over_value")?.Value;
            var under = user.Attributes.FirstOrDefault(a => a.Name == "under_value")?.Value;
            int overValue;
            // TryParse leaves 0 when the attribute is missing or not an integer, e.g. a missing
            // "over_value" gives 0, so every positive reading then counts as above.
            int.TryParse(over, out overValue);
            int underValue;
            int.TryParse(under, out underValue);
            if (device != null)
            {
                int totalPages;
                int totalCount;
                // An empty or "All" QueryType disables the ketone filter; any other value except
                // "Ketone" keeps only non-ketone readings.
                var allTypes = string.IsNullOrEmpty(search.QueryType) || search.QueryType == "All";
                var ketone = search.QueryType == "Ketone";
                // Ordering by ReadingDate comes before paging, so pages are stable in date order;
                // totalPages and totalCount come from FilterByPaging.
                var readings = EntityContext.DeviceReadings.Where(r => r.Active && r.DeviceID == device && r.ReadingDate >= search.StartDate && r.ReadingDate <= search.EndDate && (allTypes || r.IsKetone == ketone)).OrderBy(d => d.ReadingDate).FilterByPaging(search.Paging, out totalPages, out totalCount).ToList().Select(MapFromConcreteFull).ToList();

                // The statistics cover only the current page of readings, not the whole date
                // range.
                var preMeal = GetPreMealResults(readings, overValue, underValue);
                var postMeal = GetPostMealResults(readings, overValue, underValue);
                var all = GetAllMealResults(readings, overValue, underValue);

                var dash = new DashboardModel
                {
                    Results = readings.Cast<DeviceReadingModel>().ToList(),
                    OverValue = over,
                    UnderValue = under,
                    PostMeal = postMeal,
                    PreMeal = preMeal,
                    All = all,
                    TotalCount = totalCount,
                    TotalPages = totalPages,
                    CurrentCount = readings.Count,
                    CurrentPage = search.Paging?.StartIndex ?? 1
                };
                return dash;
            }
            // Without an active meter, one zeroed result object is shared by PreMeal, PostMeal and
            // All, and Results is null.
            var results = new MeterResult
            {
                Above = 0,
                Below = 0,
                InTarget = 0,
                Average = decimal.Zero,
                NumberOfReadings = 0
            };
            var tp = 0;
            var tc = 0;

            return new DashboardModel
            {
                Results = null,
                OverValue = over,
                UnderValue = under,
                PostMeal = results,
                PreMeal = results,
                All = results,
                TotalCount = tc,
                TotalPages = tp,
                CurrentCount = 0,
                CurrentPage = 0
            };
        }

        /// <summary>
        /// Makes device the user's single active GlucoseMeter, creating it by CustomKey if unknown,
        /// and moves every reading from the previous active meter onto it.
        /// </summary>
        public IDeviceModel UpdateUserDevice(IDeviceModel device)
        {
            // Both UserID and CustomKey are required; the key is how an existing device is found.
            if (device.UserID == null || device.UserID == 0)
            {
                throw new InvalidOperationException("Need to specify UserID");
            }
            if (string.IsNullOrEmpty(device.CustomKey))
            {
                throw new InvalidOperationException("Need to specify device CustomKey");
            }
            // SingleOrDefault on the next step throws if the user has more than one active
            // GlucoseMeter.
            var user = UserWorkflow.Get(device.UserID.Value);

            //find the current device, if there is one
            var currentDeviceID = user.Devices?.SingleOrDefault(d => d.Active && d.TypeName == "GlucoseMeter")?.ID;

            //now check if this is already their custom id
            var newDevice = DeviceWorkflow.Get(device.CustomKey);

            // Rejects re-registering the meter that is already current.
            if (currentDeviceID.HasValue && newDevice?.ID != null && currentDeviceID == newDevice.ID)
            {
                throw new InvalidOperationException("This device is already your current device");
            }
            // Any active device found by this key is treated as owned by someone else; only
            // inactive devices can be reclaimed.
            if (newDevice != null && newDevice.Active)
            {
                throw new InvalidOperationException("This device is linked to another user");
            }

            //create or update the new device
            if (newDevice == null)
            {
                // New devices are always typed as GlucoseMeter, whatever type the incoming model
                // had.
                device.Type = new TypeModel
                {
                    Name = "GlucoseMeter"
                };
                // Created from the caller's model, so its UserID links it to the user.
                newDevice = DeviceWorkflow.Create(device);
            }
            else
            {
                // A reclaimed inactive device is reactivated for this user, and its reading list
                // is cleared before saving.
                newDevice.Active = true;
                newDevice.UserID = device.UserID;
                newDevice.DeviceReadings = new List<IDeviceReadingModel>();
                newDevice = DeviceWorkflow.Update(newDevice);
            }

            //grab the old device and update it to remove references to the new device
            if (currentDeviceID.HasValue)
            {
                // Reloads the old device so its current readings can be moved.
                var oldDevice = DeviceWorkflow.Get(currentDeviceID.Value);
                // Each reading is re-pointed and saved one by one through this workflow's Update.
                newDevice.DeviceReadings = oldDevice.DeviceReadings;
                foreach (var r in newDevice.DeviceReadings)
                {
                    r.DeviceID = newDevice.ID;
                    Update(r);
                }
                // The old device is deactivated with an empty reading list so it no longer owns
                // the moved readings.
                oldDevice.Active = false;
                oldDevice.DeviceReadings = new List<IDeviceReadingModel>();
                DeviceWorkflow.Update(oldDevice);
                // Reloads the new device so the returned model includes the readings just moved
                // onto it.
                newDevice = DeviceWorkflow.Get(newDevice.ID.GetValueOrDefault());
            }

            //return the newly minted, or updated device
            return newDevice;
        }

        /// <summary>
        /// Deletes every active reading on the user's active device whose CreatedDate equals
        /// syncDate exactly; one sync batch is identified by its shared CreatedDate.
        /// </summary>
        public bool RemoveSyncHistory(int userID, DateTime syncDate)
        {
            // SingleOrDefault throws if the user has more than one active device.
            var device = EntityContext.Devices.SingleOrDefault(d => d.Active && d.UserID == userID);

            var readings = EntityContext.DeviceReadings.Where(r => r.Active && r.DeviceID == device.ID && r.CreatedDate == syncDate).ToList();

            if (!readings.Any())
            {
                // An empty match throws rather than returning false.
                throw new InvalidOperationException("No readings for the specified sync date and time could be found");
            }
            try
            {

                //archive the readings
                foreach (var reading in readings)
                {
                    Delete(reading);
                }
            }
            
            catch (Exception)
            {
                // Any failure during deletion is reported as false; readings deleted before the
                // failure stay deleted.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Changes the CustomKey of the user's first active device to serialNumber.
        /// </summary>
        public bool UpdateDeviceSerialNumber(int userID, string serialNumber)
        {
            // The mapper receives the FirstOrDefault result, which may be null.
            var device = BaseModelMapper.CreateDeviceModelFromEntityFull(EntityContext.Devices.FirstOrDefault(d => d.Active && d.UserID == userID));
            // Any active device already holding this key, including the user's own, causes the
            // throw below.
            var checkDevice = EntityContext.Devices.FirstOrDefault(d => d.Active && d.CustomKey == serialNumber);
            if (device == null)
            {
                throw new InvalidOperationException("No device for this user was found");
            }
            if (checkDevice != null)
            {
                throw new InvalidOperationException("Device already registered");
            }
            if (device.CustomKey == serialNumber)
            {
                return true;
            }
            device.CustomKey = serialNumber;
            // Success means Update returned a model.
            return DeviceWorkflow.Update(device) != null;
        }

        /// <summary>
        /// Assigns an existing device to userID, going through UpdateUserDevice when the user
        /// already has a device of the same type.
        /// </summary>
        public bool TransferUserDevice(int deviceID, int userID)
        {
            var device = DeviceWorkflow.Get(deviceID);
            if (device == null)
            {
                throw new InvalidOperationException("Error: Could not find the device");
            }
            var user = UserWorkflow.Get(userID);
            //check if the user has a device of their own
            var userHasDevice = user.Devices.Any(d => d.TypeName == device.TypeName);
            // Any device of the same TypeName counts here, active or not.
            if (userHasDevice)
            {
                //if so, then we want to ensure that this glucose meter (or whatever type of device) is "in limbo"
                device.Active = false;
                // Saving it inactive first lets UpdateUserDevice accept it by CustomKey instead of
                // rejecting it as linked to another user.
                DeviceWorkflow.Update(device);

                //call the "UpdateUserDevice" function which handles all the logic
                device.UserID = userID;
                // Its exceptions propagate, e.g. when the device has no CustomKey; the returned
                // model is not used.
                UpdateUserDevice(device);
            }
            else
            {
                //"In Limbo" means UserID == null
                //Now what we want is to permanently move the "In Limbo" device to a user that doesn't have one
                //this will work better because it will preserve the old device
                //thus any updates to the device will actually "believe" that there are multiple devices owned by the same person
                device.UserID = userID;
                // Here the device is assigned and activated directly, with its readings left in
                // place.
                device.Active = true;
                DeviceWorkflow.Update(device);

            }
            // Returns true whenever no exception was thrown.
            return true;
        }

        /// <summary>
        /// Builds one row per distinct CreatedDate of the user's active device's active readings,
        /// then pages the rows in memory; search.Paging must be non-null.
        /// </summary>
        public List<ISyncHistoryModel> SyncHistory(int userID, IDeviceSearchModel search, out int totalPages, out int totalCount)
        {

            totalPages = 0;
            totalCount = 0;
            var device = EntityContext.Devices.SingleOrDefault(d => d.Active && d.UserID == userID);
            // Returns null, not an empty list, when the user has no single active device, with
            // both totals left at 0.
            if (device == null) return null;
            var results = new List<ISyncHistoryModel>();
            var allReadings = EntityContext.DeviceReadings.Where(r => r.Active && r.DeviceID == device.ID);
            foreach (var reading in allReadings.ToList())
            {
                // Skips a reading whose CreatedDate already has a row, so each batch appears once,
                // in the order its first reading was returned.
                if (results.SingleOrDefault(s => s.FullDate == reading.CreatedDate) != null) continue;
                //get the count
                var count = allReadings.Count(r => r.CreatedDate == reading.CreatedDate);

                // Time uses "hh", a 12-hour clock with no AM/PM marker; FullDate keeps the exact
                // value for matching in RemoveSyncHistory.
                var model = new SyncHistoryModel
                {
                    FullDate = reading.CreatedDate,
                    Date = reading.CreatedDate.ToString("MM/dd/yyyy"),
                    Time = reading.CreatedDate.ToString("hh:mm:ss"),
                    RecordsImported = count,
                    MeterNumber = device.CustomKey

                };
                results.Add(model);
            }
            // totalCount counts batches, not readings.
            totalCount = results.Count;
            // Ceiling division: 23 rows with Size 10 gives (23 + 9) / 10 = 3 pages; with no Size,
            // pages is 0.
            totalPages = search.Paging.Size != null ? (totalCount + search.Paging.Size.Value - 1) / search.Paging.Size.Value : 0;
            // Paging applies only with a StartIndex of at least 1 and a Size; otherwise every row
            // is returned.
            if (search.Paging.StartIndex != null && search.Paging.StartIndex >= 1 && search.Paging.Size != null)
            {
                if (search.Paging.StartIndex.GetValueOrDefault() == 1)
                {
                    results = results.Take(search.Paging.Size.Value).ToList();
                }
                else
                {
                    // Pages are 1-based: StartIndex 3 with Size 10 skips 20 rows and takes the
                    // next 10.
                    var skipper = ((search.Paging.StartIndex.Value - 1) * search.Paging.Size);
                    results = results.Skip(skipper.GetValueOrDefault()).Take(search.Paging.Size.Value).ToList();
                }
            }
            return results;
        }

        #region Helpers
        /// <summary>
        /// Statistics for readings whose TypeName is "BeforeMeal"; Reading strings are parsed with
        /// the invariant culture, so a '.' decimal point is expected.
        /// </summary>
        private static MeterResult GetPreMealResults(IEnumerable<IDeviceReadingModel> readings, int overValue, int underValue)
        {
            var below = 0;
            var intarget = 0;
            var above = 0;
            var sum = 0m;
            decimal average;
            var preMealReadings = readings.Where(r => r.TypeName == "BeforeMeal").ToList();
            var numberOfReadings = preMealReadings.Count;
            // An empty set returns zeros without computing the average, avoiding division by zero;
            // StandardDeviation is left unset.
            if (numberOfReadings == 0)
            {
                return new MeterResult
                {
                    Above = 0,
                    Below = 0,
                    InTarget = 0,
                    Average = decimal.Zero,
                    NumberOfReadings = 0
                };
            }
            foreach (var reading in preMealReadings)
            {
                // Above is tested first and both tests are strict, so with over 180 and under 70 a
                // reading of 181 is above, 69 is below, and 180 or 70 is in target.
                if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) > overValue)
                {
                    above++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) < underValue)
                {
                    below++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else
                {
                    intarget++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
            }
            // Mean of every reading in the set; every branch adds the reading to sum.
            average = sum / numberOfReadings;
            // Passes the decimal mean so the deviation is measured from the same average that is
            // returned.
            var stdDev = StandardDeviation(preMealReadings, average);
            return new MeterResult
            {
                Above = above,
                Below = below,
                InTarget = intarget,
                Average = average,
                NumberOfReadings = preMealReadings.Count,
                StandardDeviation = stdDev
            };
        }

        /// <summary>
        /// Population standard deviation, dividing by the count rather than count minus one:
        /// readings 100 and 120 with average 110 give sqrt((100 + 100) / 2) = 10.
        /// </summary>
        private static decimal StandardDeviation(IReadOnlyCollection<IDeviceReadingModel> readings, decimal average)
        {
            var avg = Math.Sqrt(readings.Sum(r => Math.Pow(double.Parse(r.Reading, CultureInfo.InvariantCulture) - Convert.ToDouble(average), 2)) / readings.Count);
            // Calculated in double, then converted back to decimal for the result.
            return Convert.ToDecimal(avg);
        }

        /// <summary>
        /// Same classification and statistics as the pre-meal helper, applied only to readings
        /// whose TypeName is "AfterMeal".
        /// </summary>
        private static MeterResult GetPostMealResults(IEnumerable<IDeviceReadingModel> readings, int overValue, int underValue)
        {
            var below = 0;
            var intarget = 0;
            var above = 0;
            var sum = 0m;
            decimal average;
            var postMealReadings = readings.Where(r => r.TypeName == "AfterMeal").ToList();
            var numberOfReadings = postMealReadings.Count;
            if (numberOfReadings == 0)
            {
                return new MeterResult
                {
                    Above = 0,
                    Below = 0,
                    InTarget = 0,
                    Average = decimal.Zero,
                    NumberOfReadings = 0
                };
            }
            foreach (var reading in postMealReadings)
            {
                if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) > overValue)
                {
                    above++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) < underValue)
                {
                    below++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else
                {
                    intarget++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
            }
            average = sum / numberOfReadings;
            var stdDev = StandardDeviation(postMealReadings, average);
            return new MeterResult
            {
                Above = above,
                Below = below,
                InTarget = intarget,
                Average = average,
                NumberOfReadings = postMealReadings.Count,
                StandardDeviation = stdDev
            };
        }

        /// <summary>
        /// Same classification and statistics over every reading passed in, whatever its TypeName,
        /// so ketone readings count too when the query included them.
        /// </summary>
        private static MeterResult GetAllMealResults(IReadOnlyCollection<IDeviceReadingModel> readings, int overValue, int underValue)
        {
            var below = 0;
            var intarget = 0;
            var above = 0;
            var sum = 0m;
            decimal average;
            // Uses the collection's Count directly, since no filtering happens here.
            var numberOfReadings = readings.Count;
            if (numberOfReadings == 0)
            {
                return new MeterResult
                {
                    Above = 0,
                    Below = 0,
                    InTarget = 0,
                    Average = decimal.Zero,
                    NumberOfReadings = 0
                };
            }
            foreach (var reading in readings)
            {
                if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) > overValue)
                {
                    above++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else if (decimal.Parse(reading.Reading, CultureInfo.InvariantCulture) < underValue)
                {
                    below++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
                else
                {
                    intarget++;
                    sum += decimal.Parse(reading.Reading, CultureInfo.InvariantCulture);
                }
            }
            average = sum / numberOfReadings;
            var stdDev = StandardDeviation(readings, average);
            return new MeterResult
            {
                Above = above,
                Below = below,
                InTarget = intarget,
                Average = average,
                NumberOfReadings = readings.Count,
                StandardDeviation = stdDev
            };
        }
        #endregion



        /// <summary>
		/// Constructor - Polymorphism Auto Instantiate
		/// </summary>
		public DeviceReadingWorkflow()
        {
            // Resolves the three collaborating workflows from the shared container; the base
            // parameterless constructor supplies the context.
            DeviceWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDeviceWorkflow>();
            GroupWorkflow = RegistryLoader.ContainerInstance.GetInstance<IGroupWorkflow>();
            UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
        }

        /// <summary>
        /// Constructor - Polymorphism Inject One
        /// </summary>
        public DeviceReadingWorkflow(IMileTroEntities context, IDeviceWorkflow deviceWorkflow, IGroupWorkflow groupWorkflow, IUserWorkflow userWorkflow) : base(context)
        {
            // The caller supplies the context and all three collaborating workflows, e.g. for
            // tests.
            DeviceWorkflow = deviceWorkflow;
            GroupWorkflow = groupWorkflow;
            UserWorkflow = userWorkflow;
        }

        /// <summary>
        /// Constructor - Polymorphism Inject Two
        /// </summary>
        public DeviceReadingWorkflow(IMileTroEntities context, IMileTroEntities altContext, IDeviceWorkflow deviceWorkflow, IGroupWorkflow groupWorkflow, IUserWorkflow userWorkflow) : base(context, altContext)
        {
            // Both contexts go to the base class; this class itself only reads EntityContext.
            DeviceWorkflow = deviceWorkflow;
            GroupWorkflow = groupWorkflow;
            UserWorkflow = userWorkflow;
        }

        /// <summary>
        /// Tells the base class which set holds DeviceReading entities for its generic operations.
        /// </summary>
        protected override IDbSet<DeviceReading> GetDbSet()
        {
            return EntityContext.DeviceReadings;
        }

        /// <summary>
        /// Function Delegate for Mapping a full concrete model from an entity
        /// </summary>
        public override Func<DeviceReading, IDeviceReadingModel> MapFromConcreteFull
        {
            // Full mapping is also the mapper used for dashboard results and GetDevicesInRange.
            get { return BaseModelMapper.MapDeviceReadingModelFromEntityFull;  }
        }

        /// <summary>
        /// Function Delegate for Mapping a lite concrete model from an entity
        /// </summary>
        public override Func<DeviceReading, IDeviceReadingModel> MapFromConcreteLite
        {
            // Lite mapper, returned for the base class to use.
            get { return BaseModelMapper.MapDeviceReadingModelFromEntityLite; }
        }

        /// <summary>
        /// Function Delegate for Mapping a list concrete model from an entity
        /// </summary>
        public override Func<DeviceReading, IDeviceReadingModel> MapFromConcreteList
        {
            // List mapper, returned for the base class to use.
            get { return BaseModelMapper.MapDeviceReadingModelFromEntityList; }
        }

    }
}
