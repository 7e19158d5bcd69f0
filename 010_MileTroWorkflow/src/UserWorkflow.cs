/*
 * Manages users on top of the generic base workflow. It supplies the Users set, the search filters
 * and a lookup by key, and on each save it fills in the user's contact, type, status, account,
 * new-user groups, notes and attribute values from the model. It also handles registration, which
 * either creates a user or reuses an earlier record with the same email. Approval is gated by a
 * token; it marks the user "Registered" and moves their "new" orders to "Submitted". Patient data
 * lives in named attributes, used for upgrading to patient, for the primary HCP link and for the
 * flag thresholds. Default status and type lookups, and approval, go through AlternateContext;
 * contacts and accounts are read from EntityContext.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using MileTro.Service;
using LinqKit;

namespace MileTro.Workflow
{
    /// <summary>
    /// The generic arguments tie together the model, search model, entity interface and concrete
    /// entity that the base workflow uses for its create, update, get and search operations; the
    /// members below supply the user-specific parts.
    /// </summary>
    public class UserWorkflow : WorkflowForBases<IUserModel, IUserSearchModel, IUser, User>, IUserWorkflow
    {

        #region Properties

        private IContactWorkflow ContactWorkflow { get; }

        /// <summary>
        /// Runs at the end of every save in AssignAdditionalProperties to attach the model's notes
        /// to the user entity.
        /// </summary>
        private IAssociateNotesWorkflow<IUserModel, IUser> AssociateNotesWorkflow { get; }

        /// <summary>
        /// Used by RelateType to resolve the model's type and by UpgradeToPatient to fetch the
        /// "Patient" type model.
        /// </summary>
        private IUserTypeWorkflow UserTypeWorkflow { get; }

        /// <summary>
        /// Runs on every save to copy the model's attribute values onto the entity; the patient
        /// flags and the primary_hcp link written below only persist through it.
        /// </summary>
        private IAssociateUserAttributeValues AssociateUserAttributesWorkflow { get; }

        #endregion



        #region Properties for automapping
        /// <summary>
        /// Entity-to-model mappers at three levels of detail, handed to the base class through
        /// these overrides.
        /// </summary>
        public override Func<User, IUserModel> MapFromConcreteFull => BaseModelMapper.MapUserModelFromEntityFull;
        public override Func<User, IUserModel> MapFromConcreteLite => BaseModelMapper.MapUserModelFromEntityLite;
        public override Func<User, IUserModel> MapFromConcreteList => BaseModelMapper.MapUserModelFromEntityList;
        #endregion



        #region Methods

        #region Contructors

        /// <summary>
        /// Simple Contructor
        /// </summary>
        public UserWorkflow()
        {
            // Dependencies are resolved from the service container; no context is passed, so
            // context setup is left to the base class's parameterless constructor.
            AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IUserModel, IUser>>();
            ContactWorkflow = RegistryLoader.ContainerInstance.GetInstance<IContactWorkflow>();
            UserTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserTypeWorkflow>();
            AssociateUserAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateUserAttributeValues>();
        }

        /// <summary>
        /// Same dependencies supplied explicitly, with a single context passed to the base.
        /// </summary>
        public UserWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<IUserModel, IUser> associateNotesWorkflow, IContactWorkflow contactWorkflow, IUserTypeWorkflow userTypeWorkflow, IAssociateUserAttributeValues associateUserAttributesWorkflow) : base(context)
        {
            AssociateNotesWorkflow = associateNotesWorkflow;
            ContactWorkflow = contactWorkflow;
            UserTypeWorkflow = userTypeWorkflow;
            AssociateUserAttributesWorkflow = associateUserAttributesWorkflow;
        }

        /// <summary>
        /// Adds a second context for the base; the status, type and approval code in this class
        /// works through AlternateContext.
        /// </summary>
        public UserWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<IUserModel, IUser> associateNotesWorkflow, IContactWorkflow contactWorkflow, IUserTypeWorkflow userTypeWorkflow, IAssociateUserAttributeValues associateUserAttributesWorkflow) : base(context, altContext)
        {
            AssociateNotesWorkflow = associateNotesWorkflow;
            ContactWorkflow = contactWorkflow;
            UserTypeWorkflow = userTypeWorkflow;
            AssociateUserAttributesWorkflow = associateUserAttributesWorkflow;
        }
        #endregion
        #region Abstract Implementations

        protected override IDbSet<User> GetDbSet()
        {
            // The set the base workflow queries and saves users through.
            return EntityContext.Users;
        }


        protected override IQueryable<User> FilterQueryByModelExtension(IQueryable<User> query, IUserSearchModel search)
        {
            // Runs the base filters first, then narrows by type, status, account, user name or
            // custom key, contact name, contact email and the administrator and customer flags;
            // since each filter is applied to the previous result, the criteria combine as AND.
            return base.FilterQueryByModelExtension(query, search)
                .FilterByHaveATypeSearchModel(search)
                .FilterByHaveAStatusSearchModel(search)
                .FilterUsersByAccountID(search.AccountID)
                .FilterByUserNameOrCustomKey(search.Username)
                .FilterUsersByContactName(search.Name)
                .FilterUsersByContactEmail(search.Email)
                .FilterUsersByAdministrators(search.AdministratorsOnly)
                .FilterUsersByCustomers(search.CustomersOnly)
                ;
        }

        /// <summary>By custom key, else by user name: the services look the signed-in user up by the name signed in with.</summary>
        protected override User GetEntity(string key) => string.IsNullOrWhiteSpace(key) ? null : GetDbSet().FilterByUserNameOrCustomKey(key).OrderBy(u => u.CustomKey != key).FirstOrDefault();

        /// <summary>
        /// Returns false on a blank token, a negative ID, a token that differs from the configured
        /// one, or an unknown user; otherwise it sets the user's status and updates their open
        /// orders in one save on the alternate context.
        /// </summary>
        public bool ApproveUserRegistration(string token, int userID)
        {
            if (string.IsNullOrWhiteSpace(token) || userID < 0)
            {
                return false;
            }

            // The expected token is read from app settings on each call; if the key is absent this
            // is null, and any non-blank token then fails the comparison below.
            var validToken = ConfigurationManager.AppSettings["SystemValues.User.Approval.Token"];

            if (validToken != token)
            {
                return false;
            }

            // Loaded from AlternateContext so the user, the orders and the final save all use the
            // same context.
            var user = AlternateContext.Users
                .FirstOrDefault(x => x.ID == userID);

            if (user == null)
            {
                return false;
            }

            // First throws InvalidOperationException if no status named "Registered" exists;
            // StatusID is set beside the navigation so the two agree.
            user.Status = AlternateContext.UserStatuses.First(x => x.Name == "Registered");
            user.StatusID = user.Status.ID;
            user.UpdatedDate = DateTime.UtcNow;

            // Approve open sales orders for this user
            var salesOrderStatus = AlternateContext.SalesOrderStatuses
                .FirstOrDefault(x => x.Name == "Submitted");

            // Only orders whose status is named "new" are selected; the query runs against the
            // database when the loop enumerates it.
            var openOrders = AlternateContext.SalesOrders
                .Where(x => x.UserID == userID && x.Status.Name == "new");

            foreach (var order in openOrders)
            {
                order.Status = salesOrderStatus;
                order.UpdatedDate = DateTime.UtcNow;
            }

            // All status and date changes above are held in the context until this single save,
            // whose result is the method's result.
            return SaveAlternateUnitOfWork(false);
        }

        /// <summary>
        /// Save hook: base work first, then scalar fields from the model, then contact, type,
        /// status and account, then groups for a new user (ID 0), and finally notes and attributes
        /// through the injected associators.
        /// </summary>
        protected override void AssignAdditionalProperties(IUser entity, IUserModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);

            // The same timestamp is passed for both date arguments the mapper takes.
            BaseModelMapper.UpdateUserFromModel(entity, model, timestamp, timestamp);

            RelateContact(entity, model, timestamp);
            RelateType(entity, model);
            RelateStatus(entity, model);
            RelateAccount(entity, model);
            if (entity.ID == 0) RelateGroups(entity, model, timestamp); // a new user's own groups (an HCP's "all")

            AssociateNotesWorkflow.AssociateObjects(entity, model, timestamp);
            AssociateUserAttributesWorkflow.AssociateObjects(entity, model, timestamp);
        }

        /// <summary>
        /// When the model has no status (ID 0 or below), defaults to the active status named
        /// "Registered" and writes the ID back into the model as well. Example: StatusID 0 with
        /// "Registered" at ID 3 gives 3 on both; if no such status exists, FirstOrDefault yields 0.
        /// </summary>
        private void RelateStatus(IHaveAStatusBase entity, IHaveAStatusBaseModel model)
        {
            if (model.StatusID <= 0)
            {
                model.StatusID = AlternateContext.UserStatuses
                    .FilterByActive()
                    .FilterByName("Registered")
                    .Select(s => s.ID)
                    .FirstOrDefault();
            }
            entity.StatusID = model.StatusID;
        }

        /// <summary>
        /// Copies TypeName and TypeKey into the type model when its Name or CustomKey is missing,
        /// so the type workflow's resolver receives them along with TypeID.
        /// </summary>
        private void RelateType(IHaveATypeBase entity, IHaveATypeBaseModel<IUserTypeModel> model)
        {
            if (model?.Type != null && model.Type.Name == null && !string.IsNullOrWhiteSpace(model.TypeName))
            {
                model.Type.Name = model.TypeName;
            }

            if (model?.Type != null && model.Type.CustomKey == null && !string.IsNullOrWhiteSpace(model.TypeKey))
            {
                model.Type.CustomKey = model.TypeKey;
            }

            // Try to set the type ID if available...
            var userTypeModel = UserTypeWorkflow.ResolveWithAutoGenerate(model.TypeID, model.Type);

            // ...Otherwise try to set using the name
            if (model.TypeID <= 0)
            {
                // Used only when no positive TypeID was given. Example: the resolver returns a
                // model with ID 7, so TypeID becomes 7. If it returns null or a model with a null
                // ID, the active "Customer" type's ID is used, or 0 if none exists.
                model.TypeID = userTypeModel?.ID ?? AlternateContext.UserTypes
                    .FilterByActive()
                    .FilterByName("Customer")
                    .Select(s => s.ID)
                    .FirstOrDefault();
            }

            entity.TypeID = model.TypeID;
        }

        /// <summary>
        /// Called only for users not yet saved; a null Groups list adds nothing. Each group model
        /// becomes a new group entity through the mapper rather than being matched to an existing
        /// group. entity.Groups must already be a collection.
        /// </summary>
        private void RelateGroups(IUser entity, IUserModel model, DateTime timestamp)
        {
            if (model.Groups == null)
            {
                return; //no additional group(s)
            }
            foreach (var group in model.Groups)
            {
                //using this function because might need to do any other processing elsewhere on Group creation
                var groupEntity = BaseModelMapper.CreateGroupEntity(group, timestamp, timestamp);
                entity.Groups.Add(groupEntity);
            }
        }

        /// <summary>
        /// Finds the contact by ContactID, then by the user's CustomKey among type-1 contacts. A
        /// found contact is updated from model.Contact when one is given and linked to the user.
        /// When nothing is found, a new contact is created from model.Contact; with no
        /// model.Contact, nothing changes.
        /// </summary>
        private void RelateContact(IUser entity, IHaveAContactBaseModel model, DateTime timestamp)
        {
            //Find a contact for this user and relate the contact information
            Contact contact = null;
            if (contact == null && model.ContactID != 0)
            {
                contact = EntityContext.Contacts.FirstOrDefault(c => c.ID == model.ContactID);
            }
            if (contact == null && !string.IsNullOrEmpty(model.CustomKey))
            {
                // The user's own custom key is used as the contact's key; only contacts with type
                // ID 1 match, the same type forced on contacts below.
                contact = EntityContext.Contacts.FilterByCustomKey(model.CustomKey).FilterByNullableTypeID(1).FirstOrDefault();
            }
            if (contact != null)
            {
                if (model.Contact != null)
                {
                    //defaulting type in case one already existed for entity
                    BaseModelMapper.UpdateFromModel(contact, model.Contact, timestamp);
                    contact.TypeID = 1;
                }
                // Keeps the user from being added a second time when the contact already lists it.
                if (contact.Users.All(u => u.ID != entity.ID))
                {
                    // The cast requires the entity to be the concrete User type; any other IUser
                    // implementation throws InvalidCastException.
                    contact.Users.Add((User)entity);
                }
            }
            else
            {
                if (model.Contact != null)
                {
                    // The new contact takes the user's Active flag and type ID 1.
                    entity.Contact = BaseModelMapper.CreateEntity(model.Contact, timestamp);
                    entity.Contact.Active = model.Active;
                    //defaulting type in case one already existed for entity
                    entity.Contact.TypeID = 1;
                }
            }
        }

        /// <summary>
        /// AccountID is nullable, and !(AccountID &gt; 0) is true for null, 0 or negatives. In
        /// those cases a non-blank AccountKey is looked up. Example: AccountID null and a key that
        /// matches no account sets both model and entity to null.
        /// </summary>
        private void RelateAccount(IUser entity, IUserModel model)
        {
            if (!(model.AccountID > 0) && !string.IsNullOrWhiteSpace(model.AccountKey))
            {
                //If the account ID isn't there, check for the account key
                var account = EntityContext.Accounts
                    .FilterByCustomKey(model.AccountKey).FirstOrDefault();

                model.AccountID = account?.ID;
            }
            entity.AccountID = model.AccountID;
        }

        #endregion

        /// <summary>
        ///     Validate and saves a new User
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public IUserModel RegisterUser(IUserModel user)
        {
            // Verify user doesn't allready exist in ecommerce
            var criteria = new UserSearchModel
            {
                Email = user.Contact.Email1
            };
            int totalRecords, totalPages;

            // Finds existing users by the contact's email, so user.Contact must be non-null; the
            // out counts are not used afterwards.
            var searches = Search(criteria, true, out totalRecords, out totalPages);

            if (!searches.Any())
            {// This is a new patient so we need to create a login for him.
                return Create(user);
            }

            // Several users with one email stop registration with an exception rather than picking
            // one.
            if (searches.Count > 1)
            {
                throw new InvalidOperationException("There are more than 1 user already using this email address");
            }

            var userTemp = searches.Single();
            // The single match blocks registration if its status ID is 1 or its type name differs
            // from the incoming one; otherwise the record is reused.
            if (userTemp.StatusID == 1)
            {
                throw new InvalidOperationException("Email address is already used");
            }

            if (user.TypeName != userTemp.TypeName)
            {
                throw new InvalidOperationException("Email address is already used");
            }

            // Taking over the found ID makes Update overwrite the existing user instead of
            // creating a second one with the same email.
            user.ID = userTemp.ID;
            return Update(user);
        }

        /// <summary>
        /// Only a user whose type is "Support Team" is changed; a missing user, missing type, other
        /// type or missing "Patient" type returns null. The cast requires Get to return a concrete
        /// UserModel.
        /// </summary>
        public IUserModel UpgradeToPatient(int id)
        {
            var user = (UserModel)Get(id);

            if (user?.Type == null)
            {
                return null;
            }

            if (user.Type.Name != "Support Team")
            {
                return null;
            }

            var patientType = (UserTypeModel)UserTypeWorkflow.Get("Patient");
            if (patientType == null)
            {
                return null;
            }

            // All four type fields are set; with a positive TypeID, RelateType keeps this type
            // during Update instead of falling back to a default.
            user.Type = patientType;
            user.TypeID = patientType.ID.Value;
            user.TypeKey = patientType.CustomKey;
            user.TypeName = patientType.Name;

            // Each flag attribute takes its default from the app setting of the same name; a
            // missing setting gives a null value.
            if (user.Attributes == null)
                user.Attributes = new List<AttributeModel>();

            user.Attributes.Add(new AttributeModel { Name = "over_percentage", Value = ConfigurationManager.AppSettings["over_percentage"] });
            user.Attributes.Add(new AttributeModel { Name = "over_value", Value = ConfigurationManager.AppSettings["over_value"] });
            user.Attributes.Add(new AttributeModel { Name = "over_daterange", Value = ConfigurationManager.AppSettings["over_daterange"] });
            user.Attributes.Add(new AttributeModel { Name = "under_percentage", Value = ConfigurationManager.AppSettings["under_percentage"] });
            user.Attributes.Add(new AttributeModel { Name = "under_value", Value = ConfigurationManager.AppSettings["under_value"] });
            user.Attributes.Add(new AttributeModel { Name = "under_daterange", Value = ConfigurationManager.AppSettings["under_daterange"] });
            user.Attributes.Add(new AttributeModel { Name = "last_sync", Value = ConfigurationManager.AppSettings["last_sync"] });

            user.Attributes.Add(new AttributeModel { Name = "over_glycemic_value", Value = ConfigurationManager.AppSettings["over_glycemic_value"] });
            user.Attributes.Add(new AttributeModel { Name = "over_glycemic_daterange", Value = ConfigurationManager.AppSettings["over_glycemic_daterange"] });

            // Update runs AssignAdditionalProperties, where the attribute associator saves the new
            // attributes with the type change.
            return Update(user);
        }

        /// <summary>
        /// The user must have type "Patient" and the HCP must not; either rule failing throws. The
        /// HCP's ID is stored as a string attribute, e.g. hcpID 42 is stored as "42". If that value
        /// is already stored, it returns true without saving.
        /// </summary>
        public bool AssignPrimaryHCP(int userID, int hcpID)
        {
            var user = Get(userID);
            var hcpUser = Get(hcpID);

            if (user.Type.Name != "Patient")
            {
                throw new InvalidOperationException("Only patients can assing primary HCP");
            }

            if (hcpUser.Type.Name == "Patient")
            {
                throw new InvalidOperationException("Specified user must be an HCP");
            }

            if (user.Attributes == null)
                user.Attributes = new List<IAttributeModel>();

            var primary_hcp_attribute = user.Attributes.FirstOrDefault(x => x.Name == "primary_hcp");

            // already assigned, return success
            if (primary_hcp_attribute?.Value == hcpID.ToString())
                return true;

            // let's update the relationship
            var atts = user.Attributes.Cast<AttributeModel>().ToList();

            // Adds the attribute the first time, otherwise overwrites the existing value in the
            // copied list.
            if (primary_hcp_attribute == null)
                atts.Add(new AttributeModel { Name = "primary_hcp", Value = hcpID.ToString() });
            else
                atts.FirstOrDefault(x => x.Name == "primary_hcp").Value = hcpID.ToString();

            // The list is assigned back so Update sees the changed attributes.
            user.Attributes = atts.Cast<IAttributeModel>().ToList();

            // save changes to user
            return Update(user) != null;
        }

        /// <summary>
        /// The caller must not be a patient and the target must be one; the patient's Attributes
        /// must be non-null. Each flag is read by attribute name, and any flag without an attribute
        /// comes back null.
        /// </summary>
        public IACONPatientFlagsModel GetPatientFlags(int userID, int patientID)
        {
            var user = Get(userID);

            if (user.Type.Name == "Patient")
            {
                throw new InvalidOperationException("User must be an HCP");
            }

            var patientUser = Get(patientID);

            if (patientUser.Type.Name != "Patient")
            {
                throw new InvalidOperationException("Only patients have flag values");
            }

            // The concrete flags model is returned through the IACONPatientFlagsModel interface.
            var patientFlags = new FENLAZOPatientFlagsModel
            {
                UserID = patientID,
                OverPercentage = patientUser.Attributes.FirstOrDefault(x => x.Name == "over_percentage")?.Value,
                OverValue = patientUser.Attributes.FirstOrDefault(x => x.Name == "over_value")?.Value,
                OverDaterange = patientUser.Attributes.FirstOrDefault(x => x.Name == "over_daterange")?.Value,
                UnderPercentage = patientUser.Attributes.FirstOrDefault(x => x.Name == "under_percentage")?.Value,
                UnderValue = patientUser.Attributes.FirstOrDefault(x => x.Name == "under_value")?.Value,
                UnderDaterange = patientUser.Attributes.FirstOrDefault(x => x.Name == "under_daterange")?.Value,
                OverGlycemicValue = patientUser.Attributes.FirstOrDefault(x => x.Name == "over_glycemic_value")?.Value,
                OverGlycemicDaterange = patientUser.Attributes.FirstOrDefault(x => x.Name == "over_glycemic_daterange")?.Value
            };
            return patientFlags;
        }

        /// <summary>
        /// True only when the patient's primary_hcp value equals the caller's ID as a string,
        /// compared exactly: ID 42 matches "42" but not "042". The patient's type is not checked
        /// here, and a caller of type "Patient" throws.
        /// </summary>
        public bool IsPrimaryHCP(int userID, int patientID)
        {
            var user = Get(userID);

            if (user.Type.Name == "Patient")
            {
                throw new InvalidOperationException("Current User must be an HCP");
            }

            var patientUser = Get(patientID);
            var primary_hcp_attribute = patientUser.Attributes.FirstOrDefault(x => x.Name == "primary_hcp");

            if (primary_hcp_attribute == null || primary_hcp_attribute?.Value != user.ID.ToString())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same caller and patient type rules as GetPatientFlags. Missing flag attributes are added
        /// first with no value, so each lookup below finds one. Each flag then takes the new value
        /// when it is non-empty and otherwise keeps its current value.
        /// </summary>
        public bool UpdatePatientFlags(int userID, IACONPatientFlagsModel patientFlags)
        {
            var user = Get(userID);

            if (user.Type.Name == "Patient")
            {
                throw new InvalidOperationException("Current User must be an HCP");
            }

            var patientUser = Get(patientFlags.UserID);

            if (patientUser.Type.Name != "Patient")
            {
                throw new InvalidOperationException("Only patients have flag values");
            }

            // let's update the flags, adding any flag the patient doesn't have yet
            foreach (var name in new[] { "over_percentage", "over_value", "over_daterange", "under_percentage", "under_value", "under_daterange", "over_glycemic_value", "over_glycemic_daterange" })
                if (patientUser.Attributes.All(a => a.Name != name)) ((UserModel)patientUser).Attributes.Add(new AttributeModel { Name = name });
            // Cast yields the same attribute objects, so the fallback branches below read the
            // value already on that object; a null or empty input cannot clear a flag. Example:
            // OverValue "" with a stored "180" keeps "180".
            var atts = patientUser.Attributes.Cast<AttributeModel>().ToList();
            atts.FirstOrDefault(x => x.Name == "over_percentage").Value = !string.IsNullOrEmpty(patientFlags.OverPercentage) ? patientFlags.OverPercentage : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "over_percentage")
                .Value;
            atts.FirstOrDefault(x => x.Name == "over_value").Value = !string.IsNullOrEmpty(patientFlags.OverValue) ? patientFlags.OverValue : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "over_value")
                .Value; 
            atts.FirstOrDefault(x => x.Name == "over_daterange").Value = !string.IsNullOrEmpty(patientFlags.OverDaterange) ? patientFlags.OverDaterange : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "over_daterange")
                .Value;
            atts.FirstOrDefault(x => x.Name == "under_percentage").Value = !string.IsNullOrEmpty(patientFlags.UnderPercentage) ? patientFlags.UnderPercentage : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "under_percentage")
                .Value; ;
            atts.FirstOrDefault(x => x.Name == "under_value").Value = !string.IsNullOrEmpty(patientFlags.UnderValue) ? patientFlags.UnderValue : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "under_value")
                .Value;
            atts.FirstOrDefault(x => x.Name == "under_daterange").Value = !string.IsNullOrEmpty(patientFlags.UnderDaterange) ? patientFlags.UnderDaterange : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "under_daterange")
                .Value;
            atts.FirstOrDefault(x => x.Name == "over_glycemic_value").Value = !string.IsNullOrEmpty(patientFlags.OverGlycemicValue) ? patientFlags.OverGlycemicValue : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "over_glycemic_value")
                .Value;
            atts.FirstOrDefault(x => x.Name == "over_glycemic_daterange").Value = !string.IsNullOrEmpty(patientFlags.OverGlycemicDaterange) ? patientFlags.OverGlycemicDaterange : patientUser.Attributes
                .FirstOrDefault(x => x.Name == "over_glycemic_daterange")
                .Value;

            // Assigned back so Update saves the merged flags through the attribute associator.
            patientUser.Attributes = atts.Cast<IAttributeModel>().ToList();

            // save changes to user
            return Update(patientUser) != null;
        }

        /// <summary>
        /// Reloads the user by ID, using 0 when the ID is null, and returns null if none is found.
        /// Contact must be non-null. More than one diabetes_type or glucose_unit attribute makes
        /// SingleOrDefault throw.
        /// </summary>
        public IMobileUserModel GetForMobile(IUserModel currentUser)
        {
            var user = Get(currentUser.ID.GetValueOrDefault());

            if (user == null)
                return null;

            // A missing birth date becomes DateTime.MinValue's date. A missing address gives null
            // address fields, and State falls back to 0.
            var returnModel = new UserMobileModel()
            {
                FirstName = user.Contact.FirstName,
                LastName = user.Contact.LastName,
                Phone = user.Contact.Phone1,
                Email = user.Contact.Email1,
                DiabetesType = user.Attributes.SingleOrDefault(a => a.Name == "diabetes_type")?.Value,
                GlucoseUnit = user.Attributes.SingleOrDefault(a => a.Name == "glucose_unit")?.Value,
                DOB = user.Contact.DateOfBirth.GetValueOrDefault().Date,
                City = user.Contact.Address?.City,
                State = user.Contact.Address?.RegionID ?? 0,
                StateString = user.Contact.Address?.RegionName,
                Country = user.Contact.Address?.CountryName,
                Zip = user.Contact.Address?.PostalCode,
            };

            return returnModel;
        }
        #endregion

    }
}
