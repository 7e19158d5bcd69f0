/*
 * Manages AccountUser links between an account and a user, and uses their status names to run an
 * invitation lifecycle. A link starts as "Pending" when an invitation is sent, then becomes
 * "Active" or "Disabled" when it is answered, cancelled or removed. CreateInvitation makes sure
 * the inviter has an account, finds or creates the invitee by email, and inserts a pending link.
 * The answer, cancel and remove methods check ownership and current status, then update that same
 * link through the inherited Get and Update. The query methods read EntityContext.AccountUsers
 * directly and take the first user of an account to stand for that account.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Models;

namespace MileTro.Workflow
{
	/// <summary>
	/// The generic base is closed over the model, search model, entity interface and concrete
	/// entity; the overrides at the bottom give it the DbSet and the three mapping functions.
	/// </summary>
	public class AccountUserWorkflow : WorkflowForBases<IAccountUserModel, IAccountUserSearchModel, IAccountUser, AccountUser>, Interfaces.Workflow.IAccountUserWorkflow
	{
		#region Injected Dependencies
		/// <summary>
		/// Collaborating workflows are get-only and set once by whichever constructor runs.
		/// </summary>
		private Interfaces.Workflow.IAccountWorkflow AccountWorkflow { get; }
		private Interfaces.Workflow.IDeviceReadingWorkflow DeviceReadingWorkflow { get; }
		private Interfaces.Workflow.IUserWorkflow UserWorkflow { get; }
		private Interfaces.Workflow.IUserTypeWorkflow UserTypeWorkflow { get; }
		private Interfaces.Workflow.IAccountUserStatusWorkflow AccountUserStatusWorkflow { get; }
		private Interfaces.Workflow.IAccountUserTypeWorkflow AccountUserTypeWorkflow { get; }
		private Interfaces.Workflow.IUserGroupWorkflow UserGroupWorkflow { get; }
		private Interfaces.Workflow.IGroupWorkflow GroupWorkflow { get; }
		#endregion

		#region Additional Public Methods
		/// <summary>
		/// Returns true when the base Create gives back a non-null model, and throws
		/// InvalidOperationException on a self-invitation or when several users share the invitee's
		/// email.
		/// </summary>
		public bool CreateInvitation(IUserModel currentUser, IUserModel invitee)
		{
			// Reloads the caller by ID so that Account and AccountID reflect stored state; a null
			// ID becomes 0 through GetValueOrDefault.
			currentUser = UserWorkflow.Get(currentUser.ID.GetValueOrDefault());
			// Self-invitation is detected by ordinal, case-sensitive string equality between the
			// inviter's user name and the invitee's contact email.
			if (currentUser.UserName == invitee.ContactEmail) throw new InvalidOperationException("User cannot invite themself to the group");
			// An inviter with no account gets a new one named after their user name. The new ID is
			// written back to the user and saved, so the pending link below receives a real
			// AccountID.
			if (currentUser.Account == null && (currentUser.AccountID == null || currentUser.AccountID == 0))
			{
				var newAccount = new AccountModel
				{
					Name = currentUser.UserName,
					CustomKey = currentUser.UserName,
					TypeID = 1, //organization type
					StatusID = 1, //default status
					Active = true
				};
				// The explicit cast throws InvalidCastException if AccountWorkflow.Create returns
				// some other IAccountModel implementation.
				newAccount = (AccountModel)AccountWorkflow.Create(newAccount);
				currentUser.Account = newAccount;
				currentUser.AccountID = newAccount.ID;
				currentUser = UserWorkflow.Update(currentUser);
			}

			// The invitee is looked up by email alone; resultCount and pageCount are received but
			// not used.
			var fetchUserModel = new UserSearchModel
			{
				Email = invitee.ContactEmail
			};
			var searchedForInvitedUsers = UserWorkflow.Search(fetchUserModel, true, out int resultCount, out int pageCount);
			// When there is no match, a user is created whose UserName and contact email are both
			// the invitee's email, with StatusID 2 and the user type found by the invitee's
			// TypeName.
			if (!searchedForInvitedUsers.Any())
			{
				//user doesn't exist, create him
				var invitedUserTypeToCreate = (UserTypeModel)UserTypeWorkflow.Get(invitee.TypeName);
				var userModel = new UserModel
				{
					Active = true,
					UserName = invitee.ContactEmail,
					ContactFirstName = invitee.ContactFirstName,
					ContactLastName = invitee.ContactLastName,
					ContactEmail = invitee.ContactEmail,
					Contact = new ContactModel
					{
						Email1 = invitee.ContactEmail,
						FirstName = invitee.ContactFirstName,
						LastName = invitee.ContactLastName,
					},
					StatusID = 2,
					Type = invitedUserTypeToCreate
				};

				//Create
				invitee = UserWorkflow.Create(userModel);
			}
			else
			{
				//load the one of the users
				if (searchedForInvitedUsers.Count > 1)
				{
					// Two or more matches are rejected rather than choosing one of them.
					throw new InvalidOperationException("There are more than one user with this email address");
				}
				// Exactly one match remains here. Replacing invitee means its ID and TypeName now
				// come from the stored user.
				invitee = searchedForInvitedUsers.Single();
			}

			// Both lookups are by name. The link type uses the TypeName of the invitee as reloaded
			// or created above, not as passed in.
			var statusModel = (StatusModel)AccountUserStatusWorkflow.GetByName("Pending");
			var typeModel = (TypeModel)AccountUserTypeWorkflow.GetByName(invitee.TypeName);

			//fill the model to create
			var modelToCreate = new AccountUserModel
			{
				Active = true,
				AccountID = currentUser.AccountID.GetValueOrDefault(),
				UserID = invitee.ID.GetValueOrDefault(),
				StatusID = statusModel.ID.GetValueOrDefault(), //set to pending
				TypeID = typeModel.ID.GetValueOrDefault()
			};

			//Create
			var createModel = Create(modelToCreate);

			return createModel != null;
		}

		/// <summary>
		/// Lists invitations sent from the caller's account. ToList runs the SQL first, so
		/// ConvertToInvite, a method LINQ to Entities cannot translate, then runs in memory.
		/// </summary>
		public List<IAccountUserInviteModel> GetSentPendingInvitations(IUserModel currentUser)
		{
			return EntityContext.AccountUsers
				.Where(ac => ac.Active && ac.AccountID == currentUser.AccountID && ac.Status.Name == "Pending")
				.ToList().Select(ConvertToInvite).ToList();
		}

		/// <summary>
		/// Lists invitations addressed to the caller, matched on UserID instead of AccountID.
		/// </summary>
		public List<IAccountUserInviteModel> GetReceivedPendingInvitations(IUserModel currentUser)
		{
			return EntityContext.AccountUsers
				.Where(ac => ac.Active && ac.UserID == currentUser.ID && ac.Status.Name == "Pending")
				.ToList().Select(ConvertToInvite).ToList();
		}

		/// <summary>
		/// The sender is the first user of the link's account. If the account has no users, the
		/// null-conditional operators leave every Sender field null, while the receiver's Contact
		/// is read without a null check.
		/// </summary>
		private static IAccountUserInviteModel ConvertToInvite(IAccountUser accountUser)
		{
			var senderUser = accountUser.Account.Users.FirstOrDefault();
			var receiverUser = accountUser.User;
			return new AccountUserInviteModel
				   {
					   AccountUserID = accountUser.ID,
					   ReceiverFirstName = receiverUser.Contact.FirstName,
					   ReceiverLastName = receiverUser.Contact.LastName,
					   ReceiverEmail = receiverUser.Contact.Email1,
					   ReceiverUserType = receiverUser.Type?.Name,

					   SenderFirstName = senderUser?.Contact.FirstName,
					   SenderLastName = senderUser?.Contact.LastName,
					   SenderEmail = senderUser?.Contact.Email1,
					   SenderUserType = senderUser?.Type?.Name,

					   Status = accountUser.Status.Name
				   };
		}

		/// <summary>
		/// Returns null when there is no active link with this ID, or when the link has no account
		/// or user collection. Otherwise it maps the first user of the inviting account.
		/// </summary>
		public IUserModel GetInvitationSender(int accountUserID)
		{
			var accountUser = EntityContext.AccountUsers.SingleOrDefault(ac => ac.Active && ac.ID == accountUserID);
			return accountUser?.Account?.Users
				?.FirstOrDefault()
				.CreateUserModelFromEntity();
		}

		/// <summary>
		/// Suppresses the analyser warning because the switch below handles only two type names.
		/// </summary>
		[SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases")]
		public bool AnswerInvitation(int userID, int accountUserID, bool accepted)
		{
			//search for the invitation
			var invite = Get(accountUserID);

			// The checks run in a fixed order: the link exists, it is addressed to this user, and
			// it is still "Pending". Each failure throws before any state changes.
			if (invite == null) throw new InvalidOperationException("Could not find the invitation");
			if (invite.UserID != userID) throw new InvalidOperationException("The invitation doesn't belong to the current user");
			if (invite.Status.Name != "Pending") throw new InvalidOperationException("An answer for this invitation has already been submitted");
			//update account user status pending -> active/disabled
			var desiredStatus = AccountUserStatusWorkflow.GetByName(accepted ? "Active" : "Disabled");
			invite.Status = desiredStatus;
			invite.StatusID = desiredStatus.ID.GetValueOrDefault();

			//Update
			invite = Update(invite);

			// Reloads the answering user to get their type, groups and attributes for the
			// follow-up steps.
			var currentUser = UserWorkflow.Get(userID);
			// A decline switches on null, which matches no case, so declining changes only the
			// link's status.
			switch (accepted ? currentUser.Type.Name : null)
			{
				// The answering user is a healthcare provider. The first user of the inviting
				// account, loaded with attributes and their values, joins the provider's "all"
				// group and receives a "primary_hcp" attribute holding the provider's user ID.
				case "Healthcare Provider":
					var user = EntityContext.Users.Include(p => p.Attributes).Include(p => p.Attributes.Select(a => a.AttributeValue)).FirstOrDefault(u => u.AccountID == invite.Account.ID);
					var hcp = BaseModelMapper.CreateUserModelFromEntityFull(user);
					// The group is chosen from the provider's own groups by the exact name "all".
					var groupAll = currentUser.Groups.FirstOrDefault(g => g.Name == "all");
					UserGroupWorkflow.AddUsertoGroup(hcp.ID.GetValueOrDefault(), groupAll);
					// An existing "primary_hcp" attribute is left untouched, so the first provider
					// to accept keeps that role.
					if (hcp.Attributes == null || !hcp.Attributes.Any(a => a.Name == "primary_hcp"))
					{
						if (hcp.Attributes == null)
						{
							hcp.Attributes = new List<IAttributeModel>();
						}
						var primaryHCPAttribute = new AttributeModel
						{
							Active = true,
							Name = "primary_hcp",
							Value = currentUser.ID.GetValueOrDefault().ToString()
						};
						// The attributes are copied into a concrete AttributeModel list so the new
						// entry can be appended, then cast back. Cast throws InvalidCastException
						// for any element of another type.
						var currentAttributes = hcp.Attributes.Cast<AttributeModel>().ToList();
						currentAttributes.Add(primaryHCPAttribute);
						hcp.Attributes = currentAttributes.Cast<IAttributeModel>().ToList();
						UserWorkflow.Update(hcp);
					}
					break;
				// The answering user is a patient. Only when the inviting account's first user has
				// the type "Healthcare Provider" does the patient join that provider's "all" group
				// and get "primary_hcp".
				case "Patient":
					var hcpUser = EntityContext.Users
						.Include(p => p.Attributes)
						.Include(p => p.Attributes.Select(a => a.AttributeValue))
						.FirstOrDefault(u => u.AccountID == invite.Account.ID);
					if (hcpUser == null || hcpUser.Type.Name != "Healthcare Provider") break;
					// The ID is captured as a string because the attribute Value holds text.
					var hcpID = hcpUser.ID.ToString();
					var groupAllHCP = hcpUser.Groups.FirstOrDefault(g => g.Name == "all"); //sometimes there's no group all
					// The group entity is mapped to a lite model before being passed to the
					// user-group workflow.
					UserGroupWorkflow.AddUsertoGroup(userID, groupAllHCP.CreateGroupModelFromEntityLite());
					if (currentUser.Attributes == null || !currentUser.Attributes.Any(a => a.Name == "primary_hcp"))
					{
						if (currentUser.Attributes == null)
						{
							currentUser.Attributes = new List<IAttributeModel>();
						}
						var primaryHCPAttribute = new AttributeModel
						{
							Active = true,
							Name = "primary_hcp",
							Value = hcpID
						};
						var currentAttributes = currentUser.Attributes.Cast<AttributeModel>().ToList();
						currentAttributes.Add(primaryHCPAttribute);
						currentUser.Attributes = currentAttributes.Cast<IAttributeModel>().ToList();
						UserWorkflow.Update(currentUser);
					}
					break;
			}

			return invite != null;
		}

		/// <summary>
		/// Ownership is checked by account here: the caller's AccountID must equal the link's
		/// AccountID. AnswerInvitation checks UserID instead.
		/// </summary>
		public bool CancelSentInvitation(int userID, int accountUserID)
		{
			//search for the invitation
			var invite = Get(accountUserID);
			if (invite == null) throw new InvalidOperationException("Could not find the invitation");
			var accountID = invite.AccountID;
			var userAccountID = UserWorkflow.Get(userID).AccountID;
			if (accountID != userAccountID) throw new InvalidOperationException("The invitation doesn't belong to the current user");
			if (invite.Status.Name != "Pending") throw new InvalidOperationException("An answer for this invitation has already been submitted");

			//update account user status pending -> disabled
			var statusDisabled = AccountUserStatusWorkflow.GetByName("Disabled");
			invite.Status = statusDisabled;
			invite.StatusID = statusDisabled.ID.GetValueOrDefault();

			//Update
			invite = Update(invite);

			return invite != null;
		}

		/// <summary>
		/// Builds the support team from both directions. It takes active users linked into the
		/// caller's account, then the first user of each account the caller has actively joined,
		/// unless that user is a patient. Results are concatenated without removing duplicates.
		/// </summary>
		public List<IUserModel> GetMySupportTeam(IUserModel currentUser)
		{
			var hcpUsers = EntityContext.AccountUsers
				.Where(ac => ac.Active && ac.AccountID == currentUser.AccountID && ac.Status.Name == "Active")
				.Select(ac => ac.User)
				.ToList();
			var hcpUserModels = hcpUsers.Select(hu => UserWorkflow.MapFromConcreteLite(hu)).ToList();

			var accounts = EntityContext.AccountUsers
				.Where(ac => ac.Active && ac.UserID == currentUser.ID.Value && ac.Status.Name == "Active")
				.Select(ac => ac.Account)
				.ToList();
			foreach (var account in accounts)
			{
				var user = account.Users.FirstOrDefault();
				if (user != null && user.Type.Name != "Patient") hcpUserModels.Add(UserWorkflow.MapFromConcreteLite(user));
			}
			return hcpUserModels;
		}

		/// <summary>
		/// The reverse view: the first user of each account the caller actively joined, kept only
		/// when that user's type name is "Patient".
		/// </summary>
		public List<IUserModel> UsersISupport(IUserModel currentUser)
		{
			var accounts = EntityContext.AccountUsers
				.Where(ac => ac.Active && ac.UserID == currentUser.ID.Value && ac.Status.Name == "Active")
				.Select(ac => ac.Account)
				.ToList();
			var userModels = new List<IUserModel>();
			foreach (var account in accounts)
			{
				var user = account.Users.FirstOrDefault();
				if (user != null && user.Type.Name == "Patient") userModels.Add(UserWorkflow.MapFromConcreteLite(user));
			}
			return userModels;
		}

		/// <summary>
		/// First looks for a member who joined the caller's account. If there is none, it looks for
		/// the caller having joined the member's account, so either direction of the link can be
		/// removed.
		/// </summary>
		public bool RemoveSupportTeamMember(IUserModel currentUser, int supportMemberUserID)
		{
			var accountUserID = EntityContext.AccountUsers
				.FirstOrDefault(ac => ac.Active && ac.AccountID == currentUser.AccountID && ac.Status.Name == "Active" && ac.UserID == supportMemberUserID)
				?.ID;
			if (accountUserID == null)
			{
				var supportTeamMember = UserWorkflow.Get(supportMemberUserID);
				accountUserID = EntityContext.AccountUsers
					.FirstOrDefault(ac => ac.Status.Name == "Active" && ac.UserID == currentUser.ID && ac.AccountID == supportTeamMember.AccountID)
					?.ID;
				// Neither direction matched, so there is no link to disable.
				if (accountUserID == null) throw new InvalidOperationException("Could not find the support member");
			}
			//search for the invitation
			var invite = Get((int)accountUserID);
			if (invite == null) throw new InvalidOperationException("Could not find the support member");
			//update account user status active -> disabled
			var statusDisabled = AccountUserStatusWorkflow.GetByName("Disabled");
			invite.Status = statusDisabled;
			invite.StatusID = statusDisabled.ID.GetValueOrDefault();

			//Update
			invite = Update(invite);

			return invite != null;
		}

		/// <summary>
		/// Access is granted only when userID appears among the users the caller supports. Readings
		/// for the start–end range are then fetched, and the caller's ID is passed to the reading
		/// workflow as the second argument.
		/// </summary>
		public IDashboardModel ViewDataOfSupportedUser(IUserModel currentUser, DateTime start, DateTime end, int userID)
		{
			var users = UsersISupport(currentUser);
			if (users == null) throw new InvalidOperationException("No users supported");
			if (!users.Any()) throw new InvalidOperationException("No users supported");
			// SingleOrDefault throws if the list holds the same user ID more than once.
			var supportedUserModel = users.SingleOrDefault(u => u.ID.GetValueOrDefault() == userID);
			if (supportedUserModel == null) throw new InvalidOperationException("Current User does not support user with ID: " + userID);
			var searchModel = new DeviceSearchModel
			{
				StartDate = start,
				EndDate = end,
				UserID = userID
			};
			return DeviceReadingWorkflow.GetReadingsForDashboard(searchModel, currentUser.ID.GetValueOrDefault());
		}
		#endregion

		/// <summary>
		/// Extends the base assignments with the link's four foreign keys, copying the user,
		/// account, type and status IDs from the model onto the entity.
		/// </summary>
		protected override void AssignAdditionalProperties(IAccountUser entity, IAccountUserModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.UserID = model.UserID;
			entity.AccountID = model.AccountID;
			entity.TypeID = model.TypeID;
			entity.StatusID = model.StatusID;
		}

		/// <summary>
		/// Resolves all eight collaborators from the RegistryLoader container instead of taking
		/// them as parameters.
		/// </summary>
		public AccountUserWorkflow()
		{
			AccountUserStatusWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IAccountUserStatusWorkflow>();
			AccountUserTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IAccountUserTypeWorkflow>();
			AccountWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IAccountWorkflow>();
			DeviceReadingWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IDeviceReadingWorkflow>();
			GroupWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IGroupWorkflow>();
			UserGroupWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IUserGroupWorkflow>();
			UserTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IUserTypeWorkflow>();
			UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<Interfaces.Workflow.IUserWorkflow>();
		}

		/// <summary>
		/// Hands the entity context to the base and stores each injected collaborator.
		/// </summary>
		public AccountUserWorkflow(
			IMileTroEntities context,
			Interfaces.Workflow.IAccountUserStatusWorkflow accountUserStatusWorkflow,
			Interfaces.Workflow.IAccountUserTypeWorkflow accountUserTypeWorkflow,
			Interfaces.Workflow.IAccountWorkflow accountWorkflow,
			Interfaces.Workflow.IDeviceReadingWorkflow deviceReadingWorkflow,
			Interfaces.Workflow.IGroupWorkflow groupWorkflow,
			Interfaces.Workflow.IUserGroupWorkflow userGroupWorkflow,
			Interfaces.Workflow.IUserTypeWorkflow userTypeWorkflow,
			Interfaces.Workflow.IUserWorkflow userWorkflow) : base(context)
		{
			AccountUserStatusWorkflow = accountUserStatusWorkflow;
			AccountUserTypeWorkflow = accountUserTypeWorkflow;
			AccountWorkflow = accountWorkflow;
			DeviceReadingWorkflow = deviceReadingWorkflow;
			GroupWorkflow = groupWorkflow;
			UserGroupWorkflow = userGroupWorkflow;
			UserTypeWorkflow = userTypeWorkflow;
			UserWorkflow = userWorkflow;
		}

		/// <summary>
		/// Same as above, but passes a second entity context to the base as well.
		/// </summary>
		public AccountUserWorkflow(
			IMileTroEntities context,
			IMileTroEntities altContext,
			Interfaces.Workflow.IAccountUserStatusWorkflow accountUserStatusWorkflow,
			Interfaces.Workflow.IAccountUserTypeWorkflow accountUserTypeWorkflow,
			Interfaces.Workflow.IAccountWorkflow accountWorkflow,
			Interfaces.Workflow.IDeviceReadingWorkflow deviceReadingWorkflow,
			Interfaces.Workflow.IGroupWorkflow groupWorkflow,
			Interfaces.Workflow.IUserGroupWorkflow userGroupWorkflow,
			Interfaces.Workflow.IUserTypeWorkflow userTypeWorkflow,
			Interfaces.Workflow.IUserWorkflow userWorkflow) : base(context, altContext)
		{
			AccountUserStatusWorkflow = accountUserStatusWorkflow;
			AccountUserTypeWorkflow = accountUserTypeWorkflow;
			AccountWorkflow = accountWorkflow;
			DeviceReadingWorkflow = deviceReadingWorkflow;
			GroupWorkflow = groupWorkflow;
			UserGroupWorkflow = userGroupWorkflow;
			UserTypeWorkflow = userTypeWorkflow;
			UserWorkflow = userWorkflow;
		}

		/// <summary>
		/// Supplies the AccountUsers set for the base class's queries, and the Full, Lite and List
		/// mappers from entity to model.
		/// </summary>
		protected override IDbSet<AccountUser> GetDbSet() => EntityContext.AccountUsers;
		public override Func<AccountUser, IAccountUserModel> MapFromConcreteFull => BaseModelMapper.MapAccountUserModelFromEntityFull;
		public override Func<AccountUser, IAccountUserModel> MapFromConcreteLite => BaseModelMapper.MapAccountUserModelFromEntityLite;
		public override Func<AccountUser, IAccountUserModel> MapFromConcreteList => BaseModelMapper.MapAccountUserModelFromEntityList;
	}
}
