using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using ServiceStack;
using MileTro.Auth;
using MileTro.Framework.Contacts;
using MileTro.Framework.CurrentUser;
using MileTro.Framework.Devices;
using MileTro.Framework.Patients;
using MileTro.Models;
using MileTro.Models.Devices;
using MileTro.Service.Framework.Accounts;
using MileTro.Service.Framework.Contacts;
using netDumbster.smtp;
using Xunit;

namespace MileTro.Tests.Api
{
	public class IdentityApiTests
	{
		// A service as the signed-in user calls it: /LoginUser/ leaves the user name in the session bag.
		static T As<T>(UserModel user) where T : ServiceStack.Service, new()
		{
			var session = new CMSAuthUserSession { UserAuthName = user.UserName, IsAuthenticated = true };
			var svc = ApiHost.Service<T>(session);
			svc.SaveSession(session);
			svc.SessionBag["UserName"] = user.UserName;
			return svc;
		}

		// Registers a user as the phone app does (RegistrationModel), with a CMS sign-in when a password is given.
		static UserModel Register(string typeName, string password = null)
		{
			var name = typeName.Substring(0, 3) + Guid.NewGuid().ToString("N").Substring(0, 10);
			return ApiHost.Service<UserService>().Any(new CreateUser
			{
				UserName = name, TypeName = typeName, CreateCMSUser = password != null, Password = password,
				Contact = new ContactModel { FirstName = "F" + name, LastName = "L" + name, Email1 = name + "@localhost", Address = new AddressModel { City = "Springfield", PostalCode = "62701" } },
				Attributes = new List<AttributeModel> { new AttributeModel { Name = "diabetes_type", Value = "Type 1" } }
			});
		}

		// The site the e-mail templates come from (009/Templates) and the SMTP server, where the test config points.
		sealed class MailSite : IDisposable
		{
			public readonly SimpleSmtpServer Smtp = SimpleSmtpServer.Start(2525);
			readonly HttpListener web = new HttpListener();
			public MailSite()
			{
				var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../009_MileTroFramework"));
				web.Prefixes.Add("http://localhost:8089/");
				web.Start();
				new System.Threading.Thread(() =>
				{
					while (web.IsListening)
					{
						try
						{
							var c = web.GetContext();
							var body = File.ReadAllBytes(root + c.Request.Url.AbsolutePath);
							c.Response.OutputStream.Write(body, 0, body.Length);
							c.Response.Close();
						}
						catch { return; }
					}
				}) { IsBackground = true }.Start();
			}
			public bool SentTo(string email, string subject) => Smtp.ReceivedEmail.Any(m => m.ToAddresses.Any(a => a.Address == email) && m.Subject == subject);
			public void Dispose() { web.Close(); Smtp.Stop(); }
		}

		[Fact]
		public void J1_RegisteredUserSignsInThroughTheCMS()
		{
			var patient = Register("Patient", "secret1");
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "", "", TextWriter.Null)); // for the forms cookie
			try
			{
				var users = ApiHost.Service<UserService>();
				var login = users.Any(new LoginUser { UserName = patient.UserName, Password = "secret1" });
				Assert.True(login.IsLoggedIn);
				Assert.Equal("Patient", login.UserType);
				Assert.Equal(patient.UserName, users.SessionBag["UserName"]);
				Assert.False(users.Any(new LoginUser { UserName = patient.UserName, Password = "wrong1" }).IsLoggedIn);
				Assert.StartsWith("ERROR", users.Any(new AuthUserByThirdPartyNoAccount { UserKey = "none" + Guid.NewGuid(), Token = "t" }).Message);
			}
			finally { HttpContext.Current = null; }
			Assert.Equal(patient.UserName, As<UserService>(patient).Get(new GetCurrentDnnUser()).UserAuthName);
		}

		[Fact]
		public void J2_UserRegisteredApprovedDeactivatedAndDeleted()
		{
			var user = Register("Patient");
			var users = ApiHost.Service<UserService>();
			Assert.Equal(user.UserName, users.Any(new GetUser { ID = user.ID.Value }).UserName);
			Assert.Equal("Registered", users.Any(new GetUser { ID = user.ID.Value }).Status.Name);
			Assert.Throws<InvalidOperationException>(() => users.Any(new CreateUser { UserName = "x", TypeName = "Customer", Contact = new ContactModel { Email1 = user.Contact.Email1 }, Attributes = new List<AttributeModel>() }));
			Assert.False(users.Any(new ApproveUserRegistration { ID = user.ID.Value, Token = "bad" }));
			Assert.True(users.Any(new ApproveUserRegistration { ID = user.ID.Value, Token = "miletro-test-approval-token" }));
			users.Any(new DeactivateUser { ID = user.ID.Value });
			Assert.Empty(users.Any(new GetUsers { Username = user.UserName }).Results);
			users.Any(new ReactivateUser { ID = user.ID.Value });
			Assert.Single(users.Any(new GetUsers { Username = user.UserName }).Results);
			users.Any(new DeleteUser { ID = user.ID.Value });
			Assert.Null(users.Any(new GetUser { ID = user.ID.Value }));
		}

		[Fact]
		public void J3_CurrentUserReadsAndUpdatesTheirProfile()
		{
			var user = Register("Patient");
			var me = As<CurrentUserService>(user);
			Assert.Equal(user.ID, me.Any(new GetCurrentUser()).ID);
			Assert.Equal("Type 1", me.Any(new GetCurrentUserMobile()).DiabetesType);
			Assert.Equal(user.UserName, me.Any(new GetCurrentUserName()).UserName);
			var update = new UpdateCurrentUser { UserName = user.UserName, TypeID = user.TypeID, StatusID = user.StatusID, Active = true, Contact = user.Contact };
			update.Contact.FirstName = "Renamed";
			me.Any(update);
			Assert.Equal("Renamed", As<CurrentUserService>(user).Any(new GetCurrentUser()).Contact.FirstName);
			Assert.Null(ApiHost.Service<CurrentUserService>().Any(new GetCurrentUser()));
		}
	}
}
