/*
 * Runs the user, account, group, device and reading services as each kind of user calls them,
 * through ApiHost with a signed-in session built by As<T>. Register creates users with the
 * registration body, and MyAccount, Invite and Readings build the bodies of other requests. Sync
 * asks CanSyncDevice first and then sends SyncDevice for the user it answered. Tests that send
 * mail open a MailSite on the configured SMTP port and poll it by recipient and subject. The
 * sign-in test sets a process-wide HttpContext and clears it in a finally block, so later tests
 * run without one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using ServiceStack;
using MileTro.Auth;
using MileTro.Framework.Accounts;
using MileTro.Framework.Contacts;
using MileTro.Framework.CurrentUser;
using MileTro.Framework.Devices;
using MileTro.Framework.Geography;
using MileTro.Framework.Patients;
using MileTro.Models;
using MileTro.Utilities;
using MileTro.Models.Devices;
using MileTro.Service.Framework.Accounts;
using MileTro.Service.Framework.Contacts;
using netDumbster.smtp;
using Xunit;

namespace MileTro.Tests.Api
{
	/// <summary>
	/// Each test registers its own users under GUID-based names, so tests share the database
	/// without sharing rows.
	/// </summary>
	public class IdentityApiTests
	{
		// A service as the signed-in user calls it: /LoginUser/ leaves the user name in the session bag.
		static T As<T>(UserModel user) where T : ServiceStack.Service, new()
		{
			// An authenticated session for the user. ApiHost places it in the request items under
			// the session key, and SaveSession stores it as well.
			var session = new CMSAuthUserSession { UserAuthName = user.UserName, IsAuthenticated = true };
			var svc = ApiHost.Service<T>(session);
			svc.SaveSession(session);
			svc.SessionBag["UserName"] = user.UserName;
			return svc;
		}

		// Registers a user with the phone app's body (RegistrationViewModel's RegistrationModel), which signs in to the CMS.
		static UserModel Register(string typeName, string password = "secret", int? accountID = null, string email = null)
		{
			// Without an e-mail, the name is the type's first three letters, ten hex digits and
			// "@localhost" (for a patient, "Pat" + ten digits + "@localhost"). That name is both
			// the user name and Email1.
			var name = email ?? typeName.Substring(0, 3) + Guid.NewGuid().ToString("N").Substring(0, 10) + "@localhost";
			// The diabetes type and glucose unit attributes set here are read back later as "Type
			// 1 mg/dL" by GetCurrentUserMobile.
			return ApiHost.Service<UserService>().Any(new CreateUser
			{
				UserName = name, Password = password, CreateCMSUser = true, CreateCEFUser = true, StatusID = 1, TypeName = typeName, AccountID = accountID,
				Contact = new ContactModel { Email1 = name, FirstName = "F" + name, LastName = "L" + name, Phone1 = "5550100", DateOfBirth = new DateTime(1980, 1, 2), Address = new AddressModel { PostalCode = "62701", RegionCustom = "IL", CountryCustom = "United States", City = "Springfield" } },
				Attributes = new List<AttributeModel> { new AttributeModel { Name = "diabetes_type", Value = "Type 1" }, new AttributeModel { Name = "glucose_unit", Value = "mg/dL" } }
			});
		}

		// NewInvitationViewModel's body
		static SendInvitation Invite(string email, string typeName) => new SendInvitation { ContactEmail = email, ContactFirstName = "New", ContactLastName = "Person", TypeName = typeName };

		// The SMTP server the test config points at; the e-mail templates are copied next to the tests.
		sealed class MailSite : IDisposable
		{
			/// <summary>
			/// Listens on the port named in the config's SMTP settings, so mail the services send
			/// lands here.
			/// </summary>
			public readonly SimpleSmtpServer Smtp = SimpleSmtpServer.Start(ApiHost.SmtpPort);
			public bool SentTo(string email, string subject)
			{
				Func<bool> sent = () => Smtp.ReceivedEmail.Any(m => m.ToAddresses.Any(a => a.Address == email) && m.Subject == subject);
				// Polls up to 50 times at 100 ms, about five seconds, before the final check, so a
				// false answer costs the full wait.
				for (var i = 0; i < 50 && !sent(); i++) System.Threading.Thread.Sleep(100); // the server takes the mail in the background
				return sent();
			}
			/// <summary>
			/// Stopping frees the port, so the next test's MailSite can start on the same one.
			/// </summary>
			public void Dispose() { Smtp.Stop(); }
		}

		[Fact]
		public void RegisteredUserSignsInThroughTheCMS()
		{
			// An account with a GUID key. The patient is registered into it, and the key later
			// goes into the third-party token.
			var key = "A" + Guid.NewGuid().ToString("N");
			var account = ApiHost.Service<AccountService>().Any(new CreateAccount { CustomKey = key, Name = key, Active = true, TypeID = 1, StatusID = 1 });
			var patient = Register("Patient", "secret1", account.ID);
			// A HttpContext built on SimpleWorkerRequest needs the virtual and physical app paths
			// set in the AppDomain data first. The finally block resets them.
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "", "", TextWriter.Null)); // for the forms cookie
			try
			{
				var users = ApiHost.Service<UserService>();
				var login = users.Any(new LoginUser { UserName = patient.UserName, Password = "secret1" });
				Assert.True(login.IsLoggedIn);
				Assert.Equal("Patient", login.UserType);
				// A successful login leaves the user name in this service's session bag.
				Assert.Equal(patient.UserName, users.SessionBag["UserName"]);
				// Not the CMS's password, nor a token it issued: the API's /auth refuses it (MileTro.CMS is dnnandtokenized).
				Assert.Equal(401, Assert.Throws<WebServiceException>(() => users.Any(new LoginUser { UserName = patient.UserName, Password = "wrong1" })).StatusCode);
				// The token is "user||accountKey" encoded as Unicode bytes, then Base64, then
				// passed through CMSApiEncoder.Encrypt.
				var token = CMSApiEncoder.Encrypt(Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(patient.UserName + "||" + key)), false);
				var byToken = ApiHost.Service<UserService>();
				Assert.True(byToken.Any(new AuthUserByThirdParty { AccountKey = key, Token = token }).IsLoggedIn);
				Assert.Equal(patient.UserName, byToken.SessionBag["UserName"]);
				// The same token built with another account key is refused with
				// UnauthorizedAccessException.
				Assert.Throws<UnauthorizedAccessException>(() => byToken.Any(new AuthUserByThirdParty { AccountKey = key, Token = CMSApiEncoder.Encrypt(Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(patient.UserName + "||other")), false) }));
				// The next request carries the forms cookie: the DNN provider looks the user up at the CMS (stubs/CMS's CMSSite) and signs the session in.
				foreach (var name in new[] { patient.UserName, Register("Patient").UserName }) // each CMS user as themself
				{
					// The request's principal names the user. The second, freshly registered
					// patient never called LoginUser, so the session comes only from this lookup.
					HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(name), new string[0]);
					var refresh = ApiHost.Service<UserService>();
					((ServiceStack.Host.BasicRequest)refresh.Request).AbsoluteUri = ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + "/DesktopModules/MileTro/API/User/RefreshAuthentication";
					// Refresh runs with the request URI set to the site root plus the refresh
					// path. Both the session's auth name and its user name must equal the
					// principal's name.
					Assert.True(refresh.Post(new RefreshAuthentication()).IsLoggedIn);
					Assert.Equal(name + " " + name, refresh.GetSession().UserAuthName + " " + refresh.GetSession().UserName);
				}
				// An unknown user key gives a message beginning "ERROR" rather than an exception.
				Assert.StartsWith("ERROR", users.Any(new AuthUserByThirdPartyNoAccount { UserKey = "none" + Guid.NewGuid(), Token = "t" }).Message);
			}
			finally { HttpContext.Current = null; AppDomain.CurrentDomain.SetData(".appVPath", null); AppDomain.CurrentDomain.SetData(".appPath", null); }
			// With the context cleared, a session set up by As<T> alone still yields the user's
			// name.
			Assert.Equal(patient.UserName, As<UserService>(patient).Get(new GetCurrentDnnUser()).UserAuthName);
		}

		[Fact]
		public void UserRegisteredApprovedDeactivatedAndDeleted()
		{
			var user = Register("Patient");
			var users = ApiHost.Service<UserService>();
			Assert.Equal(user.UserName, users.Any(new GetUser { ID = user.ID.Value }).UserName);
			// A newly registered user has the status "Registered".
			Assert.Equal("Registered", users.Any(new GetUser { ID = user.ID.Value }).Status.Name);
			// Creating another user with the same Email1 throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => users.Any(new CreateUser { UserName = "x", TypeName = "Customer", Contact = new ContactModel { Email1 = user.Contact.Email1 }, Attributes = new List<AttributeModel>() }));
			// A wrong approval token returns false, and the test's token returns true.
			Assert.False(users.Any(new ApproveUserRegistration { ID = user.ID.Value, Token = "bad" }));
			Assert.True(users.Any(new ApproveUserRegistration { ID = user.ID.Value, Token = "miletro-test-approval-token" }));
			// Deactivating by key hides the user from the user name search, and reactivating by ID
			// brings them back.
			users.Any(new DeactivateUserByKey { Key = user.UserName });
			Assert.Empty(users.Any(new GetUsers { Username = user.UserName }).Results);
			users.Any(new ReactivateUser { ID = user.ID.Value });
			Assert.Single(users.Any(new GetUsers { Username = user.UserName }).Results);
			// Deleting by key removes the user so GetUser returns null, and a second delete by ID
			// returns false.
			Assert.True(users.Any(new DeleteUserByKey { Key = user.UserName }));
			Assert.Null(users.Any(new GetUser { ID = user.ID.Value }));
			Assert.False(users.Any(new DeleteUser { ID = user.ID.Value }));
			var support = Register("Support Team", "secret2");
			// A support team member upgrades to Patient. A new healthcare provider then reads that
			// patient's flags, which are expected to start at "180".
			Assert.Equal("Patient", As<UserService>(support).Any(new UpgradeToPatient()).Type.Name);
			Assert.Equal("180", As<UserService>(Register("Healthcare Provider")).Any(new GetPatientFlags { PatientID = support.ID.Value }).OverValue);
		}

		[Fact]
		public void CurrentUserReadsAndUpdatesTheirProfile()
		{
			var user = Register("Patient");
			var me = As<CurrentUserService>(user);
			Assert.Equal(user.ID, me.Any(new GetCurrentUser()).ID);
			// Both values come from the attributes Register set.
			Assert.Equal("Type 1 mg/dL", me.Any(new GetCurrentUserMobile()).DiabetesType + " " + me.Any(new GetCurrentUserMobile()).GlucoseUnit);
			Assert.Equal(user.UserName, me.Any(new GetCurrentUserName()).UserName);
			// The update reuses the registered contact object, so changing its FirstName changes
			// what is sent.
			var update = new UpdateCurrentUser { UserName = user.UserName, TypeID = user.TypeID, StatusID = user.StatusID, Active = true, Contact = user.Contact };
			update.Contact.FirstName = "Renamed";
			var key = Guid.NewGuid().ToString("N").Substring(0, 8);
			// A new country and a region under it give IDs whose names the mobile view must show
			// as Country and StateString.
			update.Contact.Address.CountryID = ApiHost.Service<CountryService>().Any(new CreateCountry { CustomKey = "C" + key, Name = "Country " + key, Code = key.Substring(0, 3), Active = true }).ID;
			update.Contact.Address.RegionID = ApiHost.Service<RegionService>().Any(new CreateRegion { CustomKey = "R" + key, Name = "Region " + key, Code = "RG", CountryID = update.Contact.Address.CountryID.Value, Active = true }).ID;
			me.Any(update);
			var mobile = As<CurrentUserService>(user).Any(new GetCurrentUserMobile());
			Assert.Equal("Country " + key + " Region " + key, mobile.Country + " " + mobile.StateString);
			var contact = As<CurrentUserService>(user).Any(new GetCurrentUser()).Contact;
			Assert.Equal("Renamed", contact.FirstName);
			Assert.Null(contact.CompanyID); // a contact of no company, not its own ID
			// With no session there is no current user, so the result is null.
			Assert.Null(ApiHost.Service<CurrentUserService>().Any(new GetCurrentUser()));
			// The phone's My Account bodies: a patient's, and a support member's (no diabetes type nor address)
			As<UserService>(user).Any(MyAccount(user.UserName, "LADA"));
			mobile = As<CurrentUserService>(user).Any(new GetCurrentUserMobile());
			Assert.Equal("F2 L2 LADA mmol/L Chicago 62702", string.Join(" ", mobile.FirstName, mobile.LastName, mobile.DiabetesType, mobile.GlucoseUnit, mobile.City, mobile.Zip));
			var support = Register("Support Team");
			// A support member's body, with no address and no attributes, still updates the first
			// name.
			Assert.Equal("F2", As<UserService>(support).Any(MyAccount(support.UserName, null)).Contact.FirstName);
			// Another user's name in the body changes neither that user nor the signed-in one's name
			Assert.Equal(support.UserName, As<UserService>(support).Any(MyAccount(user.UserName, null)).UserName);
		}

		// MyAccountViewModel's BuildPatientModel (with a diabetes type) or BuildSupportModel
		static UpdateUserSecure MyAccount(string email, string diabetesType) => new UpdateUserSecure
		{
			UserName = email, FromMobile = true, CreateCMSUser = true, DNNRoles = true, StatusID = 1, TypeName = diabetesType == null ? "Support Team" : "Patient",
			Contact = new ContactModel { Email1 = email, FirstName = "F2", LastName = "L2", Phone1 = diabetesType == null ? null : "5550101", DateOfBirth = diabetesType == null ? (DateTime?)null : new DateTime(1981, 2, 3), Address = diabetesType == null ? null : new AddressModel { PostalCode = "62702", RegionCustom = "IL", CountryCustom = "United States", City = "Chicago" } },
			Attributes = diabetesType == null ? new List<AttributeModel>() : new List<AttributeModel> { new AttributeModel { Name = "diabetes_type", Value = diabetesType }, new AttributeModel { Name = "glucose_unit", Value = "mmol/L" } }
		};

		[Fact]
		public void PatientCaseCreatedUpdatedListedAndInMyHistory()
		{
			var patient = Register("Patient");
			var cases = ApiHost.Service<PatientCaseService>();
			// The case's key is built from the patient's user name, so the key filter below finds
			// only this case.
			var created = cases.Any(new CreatePatientCase { CustomKey = "PC" + patient.UserName, UserID = patient.ID, Active = true, DueDate = DateTime.Today });
			Assert.True(created.ID > 0);
			var update = cases.Any(new GetPatientCase { ID = created.ID.Value });
			Assert.Equal(patient.ID, update.UserID);
			// The due date moves from today to a week ahead and reads back exactly.
			cases.Any(new UpdatePatientCase { ID = created.ID, CustomKey = created.CustomKey, UserID = patient.ID, Active = true, DueDate = DateTime.Today.AddDays(7) });
			Assert.Equal(DateTime.Today.AddDays(7), cases.Any(new GetPatientCase { ID = created.ID.Value }).DueDate);
			Assert.Single(cases.Any(new GetPatientCases { CustomKey = created.CustomKey }).Results);
			// The case also shows in the signed-in patient's own case list.
			Assert.Contains(As<CurrentUserService>(patient).Any(new GetCurrentUserPatientCases()).Results, c => c.ID == created.ID);
			// The patient has no sales orders, so the signed-in history is empty.
			Assert.Empty(As<CurrentUserSalesOrderService>(patient).Post(new GetCurrentUserSalesOrders()).Results);
			// After deactivation, the key filter finds nothing.
			Assert.True(cases.Any(new DeactivatePatientCase { ID = created.ID.Value }));
			Assert.Empty(cases.Any(new GetPatientCases { CustomKey = created.CustomKey }).Results);
			// Not signed in: no one's history
			Assert.Throws<UnauthorizedAccessException>(() => ApiHost.Service<CurrentUserSalesOrderService>().Post(new GetCurrentUserSalesOrders()));
		}

		[Fact]
		public void SupportTeamInvitationSentAcceptedAndRemoved()
		{
			var patient = Register("Patient");
			var hcp = Register("Healthcare Provider");
			using (var mail = new MailSite())
			{
				// The patient invites the provider, and the invitation mail reaches the provider's
				// address with this subject.
				Assert.True(As<AccountUserService>(patient).Any(Invite(hcp.Contact.Email1, "Healthcare Provider")));
				Assert.True(mail.SentTo(hcp.Contact.Email1, "You have been invited to a support team"));
				Assert.Single(As<AccountUserService>(patient).Any(new GetSentPendingInvitations()));
				// The provider reads the one pending invitation addressed to them and accepts it
				// by its AccountUserID.
				var invite = As<AccountUserService>(hcp).Any(new GetReceivedPendingInvitations()).Single();
				Assert.True(As<AccountUserService>(hcp).Any(new AnswerInvitation { AccountUserID = invite.AccountUserID, Accepted = true }));
				Assert.True(mail.SentTo(patient.Contact.Email1, "Your invitation was accepted"));
				// Answering the same invitation a second time throws InvalidOperationException.
				Assert.Throws<InvalidOperationException>(() => As<AccountUserService>(hcp).Any(new AnswerInvitation { AccountUserID = invite.AccountUserID, Accepted = true }));
				// Acceptance links both ways: the provider joins the patient's team and the
				// patient appears among the provider's supported users.
				Assert.Contains(As<AccountUserService>(patient).Any(new GetMySupportTeam()), u => u.ID == hcp.ID);
				Assert.Contains(As<AccountUserService>(hcp).Any(new GetUsersISupport()), u => u.ID == patient.ID);
				// A one-day range with no readings gives zero.
				Assert.Equal(0, As<AccountUserService>(hcp).Any(new GetSupportedUserReadings { UserID = patient.ID.Value, Start = DateTime.Today.AddDays(-1), End = DateTime.Today }).All.NumberOfReadings);
				// The patient's current account is keyed by their user name, since Register here
				// passed no account.
				Assert.Equal(patient.UserName, As<CurrentUserService>(patient).Any(new Framework.CurrentAccount.GetCurrentAccount()).CustomKey);
				Assert.Empty(As<CurrentUserService>(patient).Any(new GetCurrentUserAddressBook()));
				// Removing the member sends the removal mail, and the provider no longer supports
				// anyone.
				Assert.True(As<AccountUserService>(patient).Any(new RemoveSupportTeamMember { SupportMemberUserID = hcp.ID.Value }));
				Assert.True(mail.SentTo(hcp.Contact.Email1, "You were removed from a support team"));
				Assert.Empty(As<AccountUserService>(hcp).Any(new GetUsersISupport()));
				// A new person is invited (and registered), then the invitation is cancelled, once
				var email = "new" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@localhost";
				// Inviting an unknown address registers a person from the invitation body, whose
				// first name "New" then shows on the phone view.
				As<AccountUserService>(patient).Any(Invite(email, "Support Team"));
				var sent = As<AccountUserService>(patient).Any(new GetSentPendingInvitations()).Single(i => i.ReceiverEmail == email);
				Assert.Equal("New", As<CurrentUserService>(new UserModel { UserName = email }).Any(new GetCurrentUserMobile()).FirstName); // no diabetes type nor address
				// Signed up at the CMS, they become a patient on the phone, which then sends their patient profile
				System.Web.Security.Membership.CreateUser(email, "secret", email);
				As<UserService>(new UserModel { UserName = email }).Any(new UpgradeToPatient());
				As<UserService>(new UserModel { UserName = email }).Any(MyAccount(email, "Type 2"));
				var mobile = As<CurrentUserService>(new UserModel { UserName = email }).Any(new GetCurrentUserMobile());
				Assert.Equal("Type 2 Chicago", mobile.DiabetesType + " " + mobile.City);
				// Cancelling the sent invitation works once, and a second cancel throws.
				Assert.True(As<AccountUserService>(patient).Any(new CancelSentInvitation { AccountUserID = sent.AccountUserID }));
				Assert.Throws<InvalidOperationException>(() => As<AccountUserService>(patient).Any(new CancelSentInvitation { AccountUserID = sent.AccountUserID }));
			}
		}

		[Fact]
		public void PatientWithNoAccountAnswersAnHcp_DeclineLinksNoOne()
		{
			var hcp = Register("Healthcare Provider");
			var email = "pat" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@localhost";
			using (var mail = new MailSite())
			{
				As<AccountUserService>(hcp).Any(Invite(email, "Patient")); // someone new, who then registers on the phone
				var patient = Register("Patient", email: email);
				// Registering with the invited address ties the provider's invitation to the new
				// patient.
				var invite = As<AccountUserService>(patient).Any(new GetReceivedPendingInvitations()).Single();
				// Accepting makes the provider the patient's primary one and a team member.
				Assert.True(As<AccountUserService>(patient).Any(new AnswerInvitation { AccountUserID = invite.AccountUserID, Accepted = true }));
				Assert.Contains(As<GroupService>(patient).Any(new GetPatientHCPS()), h => h.ID == hcp.ID && h.IsPrimary);
				Assert.Contains(As<AccountUserService>(patient).Any(new GetMySupportTeam()), u => u.ID == hcp.ID);
				Assert.True(As<AccountUserService>(patient).Any(new RemoveSupportTeamMember { SupportMemberUserID = hcp.ID.Value }));
				var other = Register("Patient");
				// Another patient invites the provider, who declines.
				As<AccountUserService>(other).Any(Invite(hcp.Contact.Email1, "Healthcare Provider"));
				invite = As<AccountUserService>(hcp).Any(new GetReceivedPendingInvitations()).Single();
				Assert.True(As<AccountUserService>(hcp).Any(new AnswerInvitation { AccountUserID = invite.AccountUserID, Accepted = false }));
				// Declining links no provider to that patient and sends no acceptance mail. SentTo
				// waits its full five seconds before returning false.
				Assert.Empty(As<GroupService>(other).Any(new GetPatientHCPS()));
				Assert.False(mail.SentTo(other.Contact.Email1, "Your invitation was accepted"));
			}
		}

		[Fact]
		public void HcpGroupsPatientsAssignedAndRemoved()
		{
			var patient = Register("Patient");
			var hcp = Register("Healthcare Provider");
			var groups = As<GroupService>(hcp);
			var name = "G" + patient.UserName;
			// The group name is built from the patient's user name, so it is unique to this test.
			var group = groups.Any(new Create { Name = name, Active = true });
			Assert.Contains(groups.Any(new GetListOfGroups()), g => g.Name == name && g.Name != "all");
			Assert.Equal(1, groups.Any(new GetHCPPatients { GroupName = name, Paging = new Paging { StartIndex = 1, Size = 10 } }).TotalPages); // no patients yet: one empty page
			// The patient is placed in the "all" group first, then in the named group.
			Assert.True(As<GroupService>(hcp).Any(new AssignPatientToGroup { GroupName = "all", UserID = patient.ID.Value }));
			Assert.True(As<GroupService>(hcp).Any(new AssignPatientToGroup { GroupName = name, UserID = patient.ID.Value }));
			Assert.Contains(As<GroupService>(hcp).Any(new GetHCPPatients { GroupName = name, Paging = new Paging { StartIndex = 1, Size = 10 } }).Results, p => p.PatientID == patient.ID);
			Assert.Contains(As<GroupService>(patient).Any(new GetPatientHCPS()), h => h.ID == hcp.ID && !h.IsPrimary); // no primary chosen yet
			As<UserService>(patient).Any(new AssignPrimaryHCP { HcpID = hcp.ID.Value });
			Assert.Contains(As<GroupService>(patient).Any(new GetPatientHCPS()), h => h.ID == hcp.ID && h.IsPrimary);
			// Removing the patient from the named group drops them from that group's list.
			Assert.True(As<GroupService>(hcp).Any(new RemovePatientFromGroup { GroupName = name, UserID = patient.ID.Value }));
			Assert.DoesNotContain(As<GroupService>(hcp).Any(new GetHCPPatients { GroupName = name, Paging = new Paging { StartIndex = 1, Size = 10 } }).Results, p => p.PatientID == patient.ID);
			// The first patient plus two new ones put three patients in the group.
			foreach (var other in new[] { patient, Register("Patient"), Register("Patient") })
				As<GroupService>(hcp).Any(new AssignPatientToGroup { GroupName = name, UserID = other.ID.Value });
			Assert.Equal(2, As<GroupService>(hcp).Any(new GetHCPPatients { GroupName = name, Paging = new Paging { StartIndex = 1, Size = 2 } }).TotalPages); // 3 patients, 2 a page
			// After deletion, the group no longer appears in the provider's list.
			Assert.True(As<GroupService>(hcp).Any(new DeleteGroup { ID = group.ID.Value }));
			Assert.DoesNotContain(As<GroupService>(hcp).Any(new GetListOfGroups()), g => g.Name == name);
		}

		[Fact]
		public void PrimaryHcpAndPatientAlertFlags()
		{
			var patient = Register("Patient");
			var hcp = Register("Healthcare Provider");
			// The patient names this provider as primary, which the provider can then confirm.
			Assert.True(As<UserService>(patient).Any(new AssignPrimaryHCP { HcpID = hcp.ID.Value }));
			Assert.True(As<UserService>(hcp).Any(new IsPrimaryHCP { PatientID = patient.ID.Value }));
			// Flags start at "180" and read back "200" after the provider updates them.
			Assert.Equal("180", As<UserService>(hcp).Any(new GetPatientFlags { PatientID = patient.ID.Value }).OverValue);
			Assert.True(As<UserService>(hcp).Any(new UpdatePatientFlags { UserID = patient.ID.Value, OverValue = "200" }));
			Assert.Equal("200", As<UserService>(hcp).Any(new GetPatientFlags { PatientID = patient.ID.Value }).OverValue);
			// A patient reading their own flags throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => As<UserService>(patient).Any(new GetPatientFlags { PatientID = patient.ID.Value }));
			// A patient registered by type ID has no flags yet: updating one adds them
			var byTypeID = ApiHost.Service<UserService>().Any(new CreateUser { UserName = "T" + patient.UserName, Password = "secret", CreateCMSUser = true, StatusID = 1, TypeID = patient.TypeID, Contact = new ContactModel { Email1 = "T" + patient.UserName, FirstName = "F", LastName = "L" }, Attributes = new List<AttributeModel>() });
			// This user was created with TypeID rather than TypeName and without CreateCEFUser.
			Assert.True(As<UserService>(hcp).Any(new UpdatePatientFlags { UserID = byTypeID.ID.Value, OverValue = "200" }));
			Assert.Equal("200", As<UserService>(hcp).Any(new GetPatientFlags { PatientID = byTypeID.ID.Value }).OverValue);
			// Naming a patient as someone's primary provider throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => As<UserService>(hcp).Any(new AssignPrimaryHCP { HcpID = patient.ID.Value }));
		}

		// MyDataViewModel.GetSearchModel's body (UserID 0: the signed-in user's readings)
		static GetUserDeviceReadings Readings(int userID = 0, string queryType = "Glucose") => new GetUserDeviceReadings { StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1).AddSeconds(-1), UserID = userID, QueryType = queryType, IncludeLHFlag = true };

		// BluetoothHelper.SyncAsync: /Device/CanSync, then the meter (GlucoseMeter's readings) for the user it answered; the desktop's
		// (Reader, MonitorCommands, QueryManager.SyncDevice) marks nothing active and names no user when CanSync answers none.
		// Both mark a ketone reading (here: below 10) and flag a reading at the meter's top (600 mg/dL) HI.
		static DeviceModel Sync(UserModel user, string serial, bool desktop, params decimal[] readings)
		{
			// A desktop sync whose CanSync answered 0 sends no user ID, while a phone sync sends
			// the answer as it is.
			var userID = As<DeviceService>(user).Any(new CanSyncDevice { DeviceSerialNumber = serial }).UserID;
			// Readings are stamped an hour apart counting back from midnight today (23:00, 22:00
			// and so on yesterday), inside Readings()'s window from yesterday 00:00 to today
			// 23:59:59. The invariant culture keeps 0.8 as "0.8".
			return As<DeviceService>(user).Any(new SyncDevice
			{
				Active = !desktop, CustomKey = serial, Name = "Meter " + serial, TypeName = "GlucoseMeter", UserID = desktop && userID == 0 ? (int?)null : userID,
				DeviceReadings = readings.Select((r, i) => new DeviceReadingModel { Active = !desktop, CreatedDate = desktop ? default(DateTime) : DateTime.UtcNow, Reading = r.ToString(System.Globalization.CultureInfo.InvariantCulture), ReadingDate = DateTime.Today.AddHours(-i - 1), Type = new DeviceReadingTypeModel { Name = "BeforeMeal", Value = "1" }, IsKetone = r < 10, LHFlag = r >= 600 ? "HI" : null }).ToList()
			});
		}

		[Fact]
		public void DeviceSyncedForPatientAndItsReadingsShown()
		{
			var patient = Register("Patient");
			var serial = "SN" + Guid.NewGuid().ToString("N").Substring(0, 10);
			// Readings 90, 600 and 0.8 make three rows on a device bound to the patient.
			var device = Sync(patient, serial, false, 90, 600, 0.8m); // and a ketone reading
			Assert.Equal(patient.ID, device.UserID);
			Assert.Equal(3, device.DeviceReadings.Count);
			Assert.Equal(DeviceSyncStatus.OK, As<DeviceService>(patient).Any(new CanSyncDevice { DeviceSerialNumber = serial }).DeviceSyncStatus);
			Assert.Contains(As<DeviceService>(patient).Any(new GetDevices()), d => d.CustomKey == serial);
			// The glucose query keeps 90 and 600: one counted Above, and an average of (90 + 600)
			// / 2 = 345.
			var dash = As<DeviceReadingService>(patient).Any(Readings());
			Assert.Equal(2, dash.Results.Count); // a Glucose query: the glucose readings only
			Assert.Equal(1, dash.All.Above);
			Assert.Equal(345m, dash.All.Average);
			Assert.Equal("HI", dash.Results.Single(r => r.Reading == "600").LHFlag);
			Assert.True(As<DeviceReadingService>(patient).Any(Readings(0, "Ketone")).Results.Single().IsKetone);
			Assert.Equal(3, As<DeviceReadingService>(patient).Any(Readings(0, "All")).Results.Count);
			// One sync history row with three imported records fits on one page.
			var history = As<DeviceReadingService>(patient).Any(new SyncHistory { Paging = new Paging { StartIndex = 1, Size = 10 } });
			Assert.Contains(history.Results, h => h.MeterNumber == serial && h.RecordsImported == 3);
			Assert.Equal(1, history.TotalPages);
			var synced = history.Results.Single().FullDate;
			// Removing the sync by its time deletes its readings, and removing it again throws.
			Assert.True(As<DeviceReadingService>(patient).Any(new RemoveHistory { SyncTime = synced }));
			Assert.Empty(As<DeviceReadingService>(patient).Any(Readings()).Results);
			Assert.Throws<InvalidOperationException>(() => As<DeviceReadingService>(patient).Any(new RemoveHistory { SyncTime = synced }));
			// The meter belongs to that patient: another patient can neither sync it nor use it
			var other = Register("Patient");
			Assert.Throws<InvalidOperationException>(() => Sync(other, serial, true, 100));
			Assert.Equal(DeviceSyncStatus.Error, As<DeviceService>(other).Any(new CanSyncDevice { DeviceSerialNumber = serial }).DeviceSyncStatus);
			// An anonymous CanSync throws an HttpError.
			Assert.Throws<HttpError>(() => ApiHost.Service<DeviceService>().Any(new CanSyncDevice { DeviceSerialNumber = serial }));
			// The patient's device serial can be changed, after which CanSync on the new serial
			// answers OK.
			Assert.True(As<DeviceService>(patient).Any(new UpdateUserDeviceID { DeviceSerialNumber = serial + "B" }));
			Assert.Equal(DeviceSyncStatus.OK, As<DeviceService>(patient).Any(new CanSyncDevice { DeviceSerialNumber = serial + "B" }).DeviceSyncStatus);
			// A new meter replaces it: the old one is put aside, the new one syncs and shows
			As<DeviceService>(patient).Any(new UpdateUserDevice { UserID = patient.ID, CustomKey = serial + "C", Active = true });
			// The replacement meter holds 80, then 80 and 85. Readings() shows just those two,
			// since removing the first sync took the first meter's readings.
			Assert.Single(Sync(patient, serial + "C", false, 80).DeviceReadings);
			Assert.Equal(2, Sync(patient, serial + "C", false, 80, 85).DeviceReadings.Count); // synced again: the new reading added
			Assert.Equal(2, As<DeviceReadingService>(patient).Any(Readings()).Results.Count);
			// A reading sent with only the type ID of an earlier reading, and no type model, is
			// still stored: 2 + 1 = 3.
			var typeID = Sync(patient, serial + "C", false, 80).DeviceReadings.First().TypeID;
			Assert.Equal(3, As<DeviceService>(patient).Any(new SyncDevice { Active = true, CustomKey = serial + "C", TypeName = "GlucoseMeter", UserID = patient.ID,
				DeviceReadings = new List<DeviceReadingModel> { new DeviceReadingModel { Active = true, Reading = "70", ReadingDate = DateTime.Today.AddHours(-3), TypeID = typeID } } }).DeviceReadings.Count); // a reading with only its type ID
			As<DeviceService>(patient).Any(new CreateDevice { CustomKey = serial + "E", TypeName = "GlucoseMeter", Active = true }); // /Device/Create of another meter: the old one is put aside, as on /Device/Update
			Assert.Contains(As<DeviceReadingService>(patient).Any(new SyncHistory { Paging = new Paging { StartIndex = 1, Size = 10 } }).Results, h => h.MeterNumber == serial + "E");
			// The desktop syncs a patient's meter, then again with a new reading
			Sync(other, serial + "D", true, 90);
			Assert.Equal(2, Sync(other, serial + "D", true, 90, 95).DeviceReadings.Count);
			Assert.Equal(serial + "D", As<DeviceService>(other).Any(new GetDevices()).Single().CustomKey);
		}

		[Fact]
		public void HcpLinksAMeterToAPatient()
		{
			var patient = Register("Patient");
			var hcp = Register("Healthcare Provider");
			var serial = "SN" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Sync(patient, serial + "P", false, 100, 0.8m); // the patient's own meter with a ketone reading, replaced by the linked one
			// The provider first syncs the meter as their own.
			var device = Sync(hcp, serial, false, 120);
			// The patient is placed in the provider's "all" group before the link.
			As<GroupService>(hcp).Any(new AssignPatientToGroup { GroupName = "all", UserID = patient.ID.Value });
			Assert.True(As<DeviceService>(hcp).Any(new LinkDeviceToPatient { DeviceID = device.ID.Value, PatientID = patient.ID.Value }));
			Assert.Equal(serial, As<DeviceService>(patient).Any(new GetDevices()).Single().CustomKey);
			Assert.Equal(DeviceSyncStatus.OK, As<DeviceService>(hcp).Any(new CanSyncDevice { DeviceSerialNumber = serial }).DeviceSyncStatus);
			// Average glucose over the patient's readings, 100 from the old meter and 120 from the
			// linked one, is (100 + 120) / 2 = 110. The ketone reading is left out.
			Assert.Equal("110", As<GroupService>(hcp).Any(new GetHCPPatients { Paging = new Paging { StartIndex = 1, Size = 10 } }).Results.Single().AvgGlucoseLevel);
			Assert.Equal(2, As<DeviceReadingService>(hcp).Any(Readings(patient.ID.Value)).All.NumberOfReadings); // the HCP's phone shows the patient's glucose readings
			// The expected reading counts grow by one with each new value, 130 and then 140,
			// whether the provider syncs from the phone or the desktop.
			Assert.Equal(3, Sync(hcp, serial, false, 120, 130).DeviceReadings.Count); // and syncs the patient's meter
			Assert.Equal(4, Sync(hcp, serial, true, 120, 130, 140).DeviceReadings.Count); // so does the clinician's desktop
		}
	}
}
