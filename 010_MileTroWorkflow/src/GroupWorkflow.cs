using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using MoreLinq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

namespace MileTro.Workflow
{
    public class GroupWorkflow : WorkflowForNameableBases<IGroupModel, IGroupSearchModel, IGroup, Group>, IGroupWorkflow
    {
        private IUserWorkflow UserWorkflow { get; }
        private IDeviceWorkflow DeviceWorkflow { get; }
        private IUserGroupWorkflow UserGroupWorkflow { get; }

        /// <summary>
        /// Gets a List of users for the HCP
        /// </summary>
        /// <param name="userID">User Id of Healthcare professional</param>
        /// <returns>List of users or throws exception if the user does not exist or if the user is nor a HCP or HCP does not have Patients</returns>
        public List<IUserModel> GetListOfPatients(int userID)
        {
            IUserModel user = UserWorkflow.Get(userID);
            if (user.Type.Name != "Healthcare Provider")
            {
                throw new InvalidOperationException("Only Healthcare providers have patients");
            }
            IGroupModel group = this.GetGroup("all", userID);
            if (group == null)
            {
                throw new InvalidOperationException("No Group Found");
            }
            List<IUserModel> users = new List<IUserModel>();
            List<UserGroup> userGroups = EntityContext.UserGroups.Include(u => u.User).Where(g => g.GroupID == group.ID).ToList();
            foreach (UserGroup userGroup in userGroups)
            {
                users.Add(BaseModelMapper.CreateUserModelFromEntityFull(userGroup.User));
            }
            return users;
        }

        /// <summary>
        /// Gets a paginted List of users for the HCP
        /// </summary>
        /// <param name="userID">User Id of Healthcare professional</param>
        /// <param name="search">The search model for defining the pagination</param>
        /// <param name="totalPages">OUT - The totalPages calcuated by this function</param>
        /// <param name="totalCount">OUT - The total number of user groups calculate by this function</param>
        /// <returns>List of users or throws exception if the user does not exist or if the user is not a HCP or HCP does not have Patients</returns>
        public List<IUserModel> GetListOfPatients(int userID, IUserSearchModel search, out int totalPages, out int totalCount)
        {
            IUserModel user = UserWorkflow.Get(userID);
            if (user.Type.Name != "Healthcare Provider")
            {
                throw new InvalidOperationException("Only Healthcare providers have patients");
            }
            IGroupModel group = GetGroup("all", userID);
            if (group == null)
            {
                throw new InvalidOperationException("No Group Found");
            }
            List<IUserModel> users = new List<IUserModel>();
            List<UserGroup> userGroups = EntityContext.UserGroups.Include(u => u.User).Where(g => g.GroupID == group.ID).ToList();
            foreach (UserGroup userGroup in userGroups)
            {
                users.Add(BaseModelMapper.CreateUserModelFromEntityFull(userGroup.User));
            }

            var pageSize = search.Paging.Size ?? users.Count;
            var totalPageCalc = pageSize > 0 ? (users.Count + pageSize - 1) / pageSize : 0;
            totalPages = totalPageCalc > 0 ? totalPageCalc : 1;
            totalCount = users.Count;
            return users;
        }

        /// <summary>
        /// Gets groups belonging to a user
        /// </summary>
        /// <param name="userID">The userId of the desired groups</param>
        /// <returns>A List of User Group Models</returns>
        public List<IGroupModel> GetListOfGroups(int userID)
        {
            return EntityContext.Groups.FilterByActive().Where(g => g.UserID == userID && g.Name != "all").Select(MapFromConcreteList).ToList();
        }

        /// <summary>
        /// Gets A specific Group belonging to a user
        /// </summary>
        /// <param name="groupName">The GROUP Name to look for</param>
        /// <param name="userID">The userId of the desired groups</param>
        /// <returns>A User Group model matching the group name and the userId</returns>
        public IGroupModel GetGroup(string groupName, int userID)
        {
            return BaseModelMapper.CreateGroupModelFromEntityFull(EntityContext.Groups.FilterByActive().FirstOrDefault(g => g.UserID == userID && g.Name == groupName));
        }

        /// <summary>
        /// Creates a new Group with at least one user
        /// </summary>
        public IGroupModel CreateWithUsers(IGroupModel group, List<int> userIDs)
        {
            var exists = EntityContext.Groups.FilterByActive().Any(g => g.UserID == group.UserID && g.Name == group.Name);
            if (exists)
            {
                throw new InvalidOperationException("A group with the same name already exists.");
            }
            var createdGroup = Create(group);
            foreach (int userID in userIDs)
            {
                UserGroupWorkflow.AddUsertoGroup(userID, createdGroup);
            }

            return Get(createdGroup.ID.Value);
        }

        public IGroupModel UpdateWithUsers(IGroupModel group, List<int> userIDs)
        {
            var updatedGroup = Update(group);
            List<IUserGroup> usersInGroup = UserGroupWorkflow.GetAllUsersInGroup(updatedGroup.ID.Value);
            foreach (IUserGroup userGroup in usersInGroup)
            {
                if (!userIDs.Contains(userGroup.UserID))
                {
                    UserGroupWorkflow.RemoveUserFromGroup(userGroup.UserID, updatedGroup.ID.Value);
                }
            }
            foreach (int userID in userIDs)
            {
                UserGroupWorkflow.AddUsertoGroup(userID, updatedGroup);
            }
            return updatedGroup;
        }

        /// <summary>
        /// Gets a paginated list of patients for an HCP given their UserId
        /// </summary>
        /// <param name="userID">User Id to use to search for the hcp</param>
        /// <param name="search">The search model for defining the pagination</param>
        /// <param name="totalPages">OUT - The totalPages calcuated by this function</param>
        /// <param name="totalCount">OUT - The total number of user groups calculate by this function</param>
        public List<IACONPatientModel> GetHCPPatients(int userID, IGroupSearchModel search, out int totalPages, out int totalCount)
        {
            List<IACONPatientModel> patients = new List<IACONPatientModel>();
            Group groupEntity = EntityContext.Groups.Include("User").Include("UserGroups").FilterByActive().SingleOrDefault(g => g.UserID == userID && g.Name == search.GroupName);
            
            //Map to IGroupModel so as to allow virtual methods to fire
            IGroupModel group = MapFromConcreteFull(groupEntity);

            totalPages = 1;
            totalCount = patients.Count;

            if (!group.UserGroups.Any())
            {
                return patients;
            }

            foreach (IUserGroupModel userGroup in group.UserGroups)
            {
                IDeviceModel device = DeviceWorkflow.GetByUserAndType(userGroup.UserID, "GlucoseMeter");
                IUserModel user = UserWorkflow.Get(userGroup.UserID);

                //Device Alerts. If there is no device, there are no readings
                string overValue = user.Attributes.SingleOrDefault(a => a.Name == "over_value")?.Value;
                string overPercentage = user.Attributes.SingleOrDefault(a => a.Name == "over_percentage")?.Value;
                string overDateRange = user.Attributes.SingleOrDefault(a => a.Name == "over_daterange")?.Value;
                string underValue = user.Attributes.SingleOrDefault(a => a.Name == "under_value")?.Value;
                string underPercentage = user.Attributes.SingleOrDefault(a => a.Name == "under_percentage")?.Value;
                string underDateRange = user.Attributes.SingleOrDefault(a => a.Name == "under_daterange")?.Value;
                List<IDeviceReadingModel> readings = device?.DeviceReadings?.Where(r => !r.IsKetone).ToList();
                string lastSync = user.Attributes.SingleOrDefault(a => a.Name == "last_sync")?.Value;
                string glycemicLimit = user.Attributes.SingleOrDefault(a => a.Name == "over_glycemic_value")?.Value;
                string glycemicRange = user.Attributes.SingleOrDefault(a => a.Name == "over_glycemic_daterange")?.Value;

                //Create the Patient Name
                string patientName = string.Format("{0} {1}", user.Contact.FirstName, user.Contact.LastName);

                //Set Age or if not available: empty
                string age = user.Contact.DateOfBirth != null ? GetAge(user.Contact.DateOfBirth.Value).ToString() : string.Empty;

                //Get diabetes type or if not available: null
                string diabetesType = user.Attributes.SingleOrDefault(a => a.Name == "diabetes_type")?.Value;

                string avgGlucoseLevel = string.Empty;
                if (readings != null && readings.Any())
                {
                    avgGlucoseLevel = readings.Average(a => double.Parse(a.Reading)).ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                }

                //Format the date of the latest reading, or if not available: empty
                DateTime? lastSyncDate = readings?.OrderByDescending(a => a.CreatedDate).Select(a => a.CreatedDate).FirstOrDefault();
                string strLastSync = lastSyncDate != null ? lastSyncDate?.ToString("MM/dd/yyyy") : string.Empty;

                //Device not synced
                bool checkDeviceNoSync = readings != null && DateTime.Now.AddDays(int.Parse(lastSync) * -1) > lastSyncDate;

                //High Value
                bool highAlert = readings != null && ShowHighReading(overValue, overPercentage, overDateRange, readings);

                //Low Value
                bool lowAlert = readings != null && ShowLowReading(underValue, underPercentage, underDateRange, readings);

                //Glucose Variability
                bool glucoseVariability = readings != null && ShowGlycemicVariability(glycemicLimit, glycemicRange, readings);

                //Highlighted
                bool isHighlighted = CheckIfHighlighted(userGroup, readings) && (highAlert || lowAlert || glucoseVariability);

                patients.Add(new FENLAZOPatientModel
                {
                    Age = age,
                    AvgGlucoseLevel = avgGlucoseLevel,
                    DiabetesType = diabetesType,
                    LastSync = strLastSync,
                    PatientID = user.ID.Value,
                    PatientName = patientName,
                    HasADevice = device != null,
                    ShowDataSync = checkDeviceNoSync,
                    ShowHighReading = highAlert,
                    ShowLowReading = lowAlert,
                    ShowVariability = glucoseVariability,
                    IsHighlighted = isHighlighted
                });
            }
            var pageSize = search.Paging.Size ?? patients.Count;
            var totalPageCalc = (patients.Count + pageSize - 1) / pageSize;
            totalPages = totalPageCalc > 0 ? totalPageCalc : 1;
            totalCount = patients.Count;
            return patients;
        }

        /// <summary>
        /// Checks if the patient has top be highlighted
        /// </summary>
        private static bool CheckIfHighlighted(IUserGroupModel userGroup, List<IDeviceReadingModel> readings)
        {
            if (userGroup.LastSeenDate == null)
            {
                return true;
            }
            if (readings == null)
            {
                return false;
            }
            DateTime? newestReading = readings.OrderByDescending(u => u.CreatedDate).FirstOrDefault()?.CreatedDate;
            return userGroup.LastSeenDate < newestReading;
        }

        /// <summary>
        /// Determines if a glucose variability alert is necessary
        /// </summary>
        /// <param name="glycemicLimit">Maximum allowed glucose range</param>
        /// <param name="glycemicRange">The date range to check glucose variability</param>
        /// <param name="readings">List of glucose readings</param>
        /// <returns>If an alert should be shown</returns>
        private bool ShowGlycemicVariability(string glycemicLimit, string glycemicRange, List<IDeviceReadingModel> readings)
        {
            double averageOfReadings;
            var daysAgo = int.Parse(glycemicRange);
            var highLimit = int.Parse(glycemicLimit);
            DateTime minus30 = DateTime.Now.AddDays(-daysAgo);
            List<IDeviceReadingModel> readingsInDateRange = readings.Where(r => r.ReadingDate >= minus30).ToList();
            if (!readingsInDateRange.Any())
            {
                return false;
            }
            else
            {
                averageOfReadings = readingsInDateRange.Average(r => double.Parse(r.Reading));
            }
            double sd = Math.Sqrt(readingsInDateRange.Sum(r => Math.Pow(double.Parse(r.Reading) - averageOfReadings, 2)) / (readingsInDateRange.Count));
            return sd > highLimit;
        }

        /// <summary>
        /// Determines if a high reading alert is necessary
        /// </summary>
        /// <param name="highLimit">Limit for high readings</param>
        /// <param name="highPercentage">Percentage of readings that must be higher than the highLimit to be aleterted</param>
        /// <param name="highDateRange">The date range to check for high readings</param>
        /// <param name="readings">List of glucose readings</param>
        /// <returns>If an alert should be shown</returns>
        private static bool ShowHighReading(string highLimit, string highPercentage, string highDateRange,
            IEnumerable<IDeviceReadingModel> readings)
        {
            var dateLimit = DateTime.Now.AddDays(int.Parse(highDateRange) * -1);
            List<IDeviceReadingModel> readingsInDateRange = readings.Where(r => r.ReadingDate >= dateLimit).ToList();
            if (!readingsInDateRange.Any())
            {
                return false;
            }
            int total = readingsInDateRange.Count();
            int abovePercentage = readingsInDateRange.Count(r => double.Parse(r.Reading) > double.Parse(highLimit));
            if (abovePercentage == 0)
            {
                return false;
            }
            int percentageHigh = abovePercentage * 100 / total;
            return percentageHigh > int.Parse(highPercentage);
        }

        /// <summary>
        /// Determines if a low reading alert is necessary
        /// </summary>
        /// <param name="lowLimit">Limit for low readings</param>
        /// <param name="lowPercentage">Percentage of readings that must be lower than the lowLimit to be aleterted</param>
        /// <param name="lowDateRange">The date range to check for low readings</param>
        /// <param name="readings">List of glucose readings</param>
        /// <returns>If an alert should be shown</returns>
        private static bool ShowLowReading(string lowLimit, string lowPercentage, string lowDateRange,
            IEnumerable<IDeviceReadingModel> readings)
        {
            var dateLimit = DateTime.Now.AddDays(int.Parse(lowDateRange) * -1);
            List<IDeviceReadingModel> readingsInDateRange = readings.Where(r => r.ReadingDate >= dateLimit).ToList();
            if (!readingsInDateRange.Any())
            {
                return false;
            }
            int total = readingsInDateRange.Count();
            int belowPercentage = readingsInDateRange.Count(r => double.Parse(r.Reading) < double.Parse(lowLimit));
            if (belowPercentage == 0)
            {
                return false;
            }
            int percentageLow = belowPercentage * 100 / total;
            return percentageLow > int.Parse(lowPercentage);
        }

        private static int GetAge(DateTime bday)
        {
            DateTime today = DateTime.Today;
            int age = today.Year - bday.Year;

            // The birthday has not been reached yet this year
            if (bday > today.AddYears(-age))
                age--;
            return age;
        }

        /// <summary>
        /// Returns a Mobile model of HCPs
        /// </summary>
        /// <param name="userID">Used to find the patient</param>
        /// <returns>List of HCP mobile Models</returns>
        public List<IPatientHCPForMobile> GetHCPs(int userID)
        {
            IUserModel user = UserWorkflow.Get(userID);
            var primaryHCPID = int.Parse(user.Attributes.SingleOrDefault(a => a.Name == "primary_hcp")?.Value ?? "0");

            List<IPatientHCPForMobile> hcps = EntityContext.UserGroups.Include("Group").Where(u => u.UserID == userID).ToList().DistinctBy(u => u.Group.UserID).Select(g => new PatientHCPForMobile
            {
                IsPrimary = g.Group.User.ID == primaryHCPID,
                ID = g.Group.User.ID,
                Name = g.Group.User.Contact.FullName
            }).ToList<IPatientHCPForMobile>();

            return hcps;
        }

        protected override void AssignAdditionalProperties(IGroup entity, IGroupModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);
            entity.UserID = model.UserID;
        }

        /// <summary>
        /// ctor()
        /// </summary>
        public GroupWorkflow()
        {
            this.DeviceWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDeviceWorkflow>();
            this.UserGroupWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserGroupWorkflow>();
            this.UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
        }

        /// <summary>
        /// Used For Testing
        /// </summary>
        public GroupWorkflow(IMileTroEntities context, IDeviceWorkflow deviceWorkflow, IUserGroupWorkflow userGroupWorkflow, IUserWorkflow userWorkflow) : base(context)
        {
            this.DeviceWorkflow = deviceWorkflow;
            this.UserGroupWorkflow = userGroupWorkflow;
            this.UserWorkflow = userWorkflow;
        }

        /// <summary>
        /// This is for workflows that are in separate contexts
        /// </summary>
        public GroupWorkflow(IMileTroEntities context, IMileTroEntities altContext, IDeviceWorkflow deviceWorkflow, IUserGroupWorkflow userGroupWorkflow, IUserWorkflow userWorkflow) : base(context, altContext)
        {
            this.DeviceWorkflow = deviceWorkflow;
            this.UserGroupWorkflow = userGroupWorkflow;
            this.UserWorkflow = userWorkflow;
        }

        protected override IDbSet<Group> GetDbSet()
        {
            return EntityContext.Groups;
        }

        public override Func<Group, IGroupModel> MapFromConcreteFull => BaseModelMapper.MapGroupModelFromEntityFull;
        public override Func<Group, IGroupModel> MapFromConcreteLite => BaseModelMapper.MapGroupModelFromEntityLite;
        public override Func<Group, IGroupModel> MapFromConcreteList => BaseModelMapper.MapGroupModelFromEntityList;
    }
}
