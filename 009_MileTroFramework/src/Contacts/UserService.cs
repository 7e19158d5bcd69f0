/*
 * Exposes user account operations as service endpoints. These cover login through one of several
 * configured back ends, third-party token login, session refresh, user lookup and listing, patient
 * and care-provider links, creation, updates, activation and deletion. Login requests pick a back
 * end from an app setting, and each successful path stores the user name in the session bag and
 * sets a persistent forms cookie. The third-party endpoints build a LoginUser request and route it
 * through the same login method. Create and update endpoints write to the local user workflows
 * and, when asked, to the lazily resolved Site; a failed site write yields a null or a placeholder
 * result rather than an exception.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using MileTro.Auth;
using MileTro.Auth.TokenizedCredentialsProvider;
using MileTro.DataModel;
using MileTro.Extensions;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers.Site;
using MileTro.Integration.Site;
using MileTro.Models;
using MileTro.Service;
using MileTro.Utilities;
using ServiceStack;
using ServiceStack.Auth;
using ServiceStack.Text;
using System.Web.Security;
using ServiceStack.Html;
using System.Configuration;
using System.Security.Principal;
using System.Diagnostics.Contracts;
#endregion

namespace MileTro.Framework.Contacts
{
	public class UserService : MileTroServiceBase
	{
		/// <summary>
		/// Cached for the process lifetime once read as non-empty; an empty or missing setting is
		/// read again on every access.
		/// </summary>
		private static string currentCMS;
		private ISite site;
		/// <summary>
		/// Resolved on first use from the site root URL setting and kept for this service instance;
		/// a missing setting makes the Uri constructor throw here.
		/// </summary>
		private ISite Site => site ?? (site = SiteProvider.GetCurrentSite(new Uri(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"])));

		public static string CurrentCMS
		{
			get {
				if(string.IsNullOrEmpty(currentCMS)) currentCMS = ConfigurationManager.AppSettings["MileTro.CMS"];
				return currentCMS;
			}
		}

		public LoginUserResponse Any(LoginUser request)
		{
			if(string.IsNullOrEmpty(CurrentCMS)) throw new InvalidOperationException("CMS isn't set, please contact the administrator");

			bool isLoggedIn;
			// Matching ignores case because the setting is lowered first; an unrecognised value
			// throws rather than failing the login.
			switch(CurrentCMS.ToLower())
			{
				case "dnn": isLoggedIn = LoginUserMembership(request.UserName, request.Password); break;
				case "sitefinity": isLoggedIn = LoginUserSF(request.UserName, request.Password); break;
				case "tokenized": isLoggedIn = LoginUserTokenized(request.UserName, request.Password); break;
				// Short-circuits: when membership validation succeeds the token path is not tried.
				// When it fails, the token path runs with the password treated as a token.
				case "dnnandtokenized": isLoggedIn = LoginUserMembership(request.UserName, request.Password) || LoginUserTokenized(request.UserName, request.Password); break;
				default: throw new InvalidOperationException("CMS isn't valid, please contact the administrator");
			}

			return new LoginUserResponse
			{
				IsLoggedIn = isLoggedIn,
				AccountIsOnHold = CurrentAccount?.IsOnHold ?? false,
				Message = isLoggedIn ? "Success!" : "Failed!",
				UserType = isLoggedIn ? Workflows.Users.Get(CurrentUser?.ID ?? 0).Type.Name : string.Empty
			};
		}

		private bool LoginUserMembership(string username, string password)
		{
			// On invalid credentials nothing is written to the session or the cookie.
			if(!Membership.ValidateUser(username, password)) return false;

			SessionBag["UserName"] = username;
			FormsAuthentication.SetAuthCookie(username, true);
			return true;
		}

		/// <summary>Log's the user in using SiteFinity's authentication</summary>New code added for SiteFinity authentication using the built SiteFinityAuthenticationHelper. Would allow for FENLAZO to login users from SiteFinity with their Provider applied in SF.<exception cref="InvalidOperationException">SiteRootUrl is not set, please contact the administrator</exception>
		private bool LoginUserSF(string username, string password)
		{
			var siteRootUrl = ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"];
			if(string.IsNullOrWhiteSpace(siteRootUrl)) throw new InvalidOperationException("SiteRootUrl is not set, please contact the administrator");

			var sfAuthHelper = new MileTro.Integration.Sites.SF.SiteFinityAuthenticationHelper();
			if(!sfAuthHelper.SignIn(username, password, siteRootUrl))
				return false;

			SessionBag["UserName"] = username;
			FormsAuthentication.SetAuthCookie(username, true);
			return true;
		}

		private bool LoginUserTokenized(string username, string token)
		{
			var siteRootUrl = ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"];
			if(string.IsNullOrWhiteSpace(siteRootUrl)) throw new InvalidOperationException("SiteRootUrl is not set, please contact the administrator");

			// The API URL is the site root followed by the configured base path, joined with no
			// separator added, so one of the two settings must supply the slash.
			var client = new JsonServiceClient(siteRootUrl + ConfigurationManager.AppSettings["MileTro.DNN.APIBaseUrl"]);
			var name = username;
			// A name of the form "name|key" is the shape built by the AuthUserByThirdParty
			// endpoint. For example, "alice|K1" signs in as "alice" and requires the decrypted
			// token text to end with "||K1". A mismatch throws UnauthorizedAccessException instead
			// of returning false.
			if(username.Contains("|"))
			{
				name = username.Split('|')[0];
				var accountKey = username.Split('|')[1];
				var tmp = CMSApiEncoder.Decrypt(token, false);
				// The decrypted value is Base64 text, and its bytes are read as UTF-16 characters
				// by GetString.
				var tmpD = GetString(Convert.FromBase64String(tmp));
				if(!tmpD.EndsWith("||"+accountKey)) throw new UnauthorizedAccessException();
			}
			// The whole token is sent as the password, and the session name is taken from the
			// response rather than from the requested name.
			var response = client.Post(new Authenticate { provider = TokenizedCredentialsAuthProvider.Name, UserName = name, Password = token, RememberMe = true });

			SessionBag["UserName"] = response.UserName;
			FormsAuthentication.SetAuthCookie(response.UserName, true);
			return true;
		}

		private static string GetString(byte[] bytes)
		{
			// Reinterprets raw bytes as chars two at a time in the platform's byte order, with no
			// encoding step; for example, 6 bytes give a 3-character string.
			var chars = new char[bytes.Length / sizeof(char)];
			Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
			return new string(chars);
		}

		public CMSAuthUserSession Get(GetCurrentDnnUser request)
		{
			// Returns the current session cast to the CMS session type, with no further lookup.
			return SessionAs<CMSAuthUserSession>();
		}

		public LoginUserResponse Any(AuthUserByThirdParty request)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(request.AccountKey), "AccountKey is Required");
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(request.Token), "Token is required");

			var account = Workflows.Accounts.Get(request.AccountKey);
			if(account == null) return new LoginUserResponse { IsLoggedIn = false, Message = "ERROR: Failed to find the account" };
			// The account's first user stands for the account. The account key is appended after
			// "|" so that LoginUserTokenized checks the token against it.
			var user = account.Users.FirstOrDefault();
			if(user == null) return new LoginUserResponse { IsLoggedIn = false, Message = "ERROR: Failed to find the user" };
			return Any(new LoginUser { UserName = user.UserName + "|" + request.AccountKey, Password = request.Token });
		}

		public LoginUserResponse Any(AuthUserByThirdPartyNoAccount request)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(request.UserKey), "UserKey is required");
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(request.Token), "Token is required");

			var user = Workflows.Users.Get(request.UserKey);
			if(user == null) return new LoginUserResponse { IsLoggedIn = false, Message = "ERROR: Failed to find the user" };
			// The plain user name carries no key, so the tokenized path skips the account-key
			// check.
			return Any(new LoginUser { UserName = user.UserName, Password = request.Token });
		}

		public LoginUserResponse Post(RefreshAuthentication request)
		{
			var session = GetSession(false);
			// A session already authorized by that provider returns early without authenticating
			// again.
			if(session.IsAuthorized("dnn")) return new LoginUserResponse { IsLoggedIn = true, Message = "Already authenticated by DNN" };

			var authService = ResolveService<AuthenticateService>();
			try
			{
				authService.Authenticate(new Authenticate { provider = "dnn" });
			}
			catch(Exception ex2)
			{
				// On failure, a logout is attempted so no half-built session remains. Any error
				// from the logout is ignored, and the first exception's message is returned.
				try
				{
					authService.Authenticate(new Authenticate { provider = "logout" });
				}
				catch
				{
					// ignored
				}

				return new LoginUserResponse { IsLoggedIn = false, Message = ex2.Message };
			}

			// IsAuthenticated reflects the session after the provider call has succeeded.
			return new LoginUserResponse { IsLoggedIn = IsAuthenticated };
		}

		public UserPagedResults Any(GetUsers request)
		{
			// The three listing endpoints share GetPagedResults and differ only in the flag. The
			// connect variant drops the paging wrapper and returns just the result list.
			return GetPagedResults(request, false);
		}

		public UserPagedResults Any(GetUsersAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public List<UserModel> Any(GetUsersForConnect request)
		{
			var results = GetPagedResults(request, true);
			return results.Results;
		}

		public UserModel Any(GetUser request)
		{
			return (UserModel)Workflows.Users.Get(request.ID);
		}

		public UserModel Any(GetUserByKey request)
		{
			return (UserModel)Workflows.Users.Get(request.Key);
		}

		public int? Any(CheckUserExistsByKey request)
		{
			return Workflows.Users.CheckExistsByKey(request.Key);
		}

		public bool Any(AssignPrimaryHCP request)
		{
			var currentUser = CurrentUser;
			// Endpoints acting for the signed-in user pass its ID, with 0 when the ID is null.
			return Workflows.Users.AssignPrimaryHCP(currentUser.ID ?? 0, request.HcpID);
		}

		public FENLAZOPatientFlagsModel Any(GetPatientFlags request)
		{
			var currentUser = CurrentUser;
			return (FENLAZOPatientFlagsModel)Workflows.Users.GetPatientFlags(currentUser.ID ?? 0 , request.PatientID);
		 }

		public bool Any(IsPrimaryHCP request)
		{
			var currentUser = CurrentUser;
			return Workflows.Users.IsPrimaryHCP(currentUser.ID ?? 0, request.PatientID);
		}

		public bool Any(UpdatePatientFlags request)
		{
			var currentUser = CurrentUser;
			return Workflows.Users.UpdatePatientFlags(currentUser.ID ?? 0, request);
		}

		public UserModel Any(CreateUser request)
		{
			// A missing CreateCEFUser means the local user is registered by default.
			var createCEFUser = request.CreateCEFUser ?? true;
			// A nonzero TypeID takes precedence; otherwise the type is looked up by TypeName.
			if(request.Type == null)
				request.Type = request.TypeID != 0 ? (UserTypeModel)Workflows.UserTypes.Get(request.TypeID) : (UserTypeModel)Workflows.UserTypes.Get(request.TypeName);
			// These checks read TypeName as sent, not the resolved Type, so a request that gives
			// only TypeID gets neither the default group nor the flag attributes. Any groups on
			// the request are replaced by the single default group.
			if (request.TypeName == "Healthcare Provider")
			{
				request.Groups = new List<IGroupModel> {
				new GroupModel() {
				Active = true,
				CustomKey = "all",
				Name = "all",
				Description = "Default HCP group",
				CreatedDate = DateTime.Now
				}
				};
			}
			// Flag attributes are seeded from app settings of the same names only when the request
			// carries none of the nine names. A request with even one of them keeps its own set
			// unchanged.
			if (request.TypeName == "Patient" && CheckForFlagAttributes(request.Attributes))
			{
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "over_percentage",
					Value = System.Configuration.ConfigurationManager.AppSettings["over_percentage"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "over_value",
					Value = System.Configuration.ConfigurationManager.AppSettings["over_value"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "over_daterange",
					Value = System.Configuration.ConfigurationManager.AppSettings["over_daterange"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "under_percentage",
					Value = System.Configuration.ConfigurationManager.AppSettings["under_percentage"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "under_value",
					Value = System.Configuration.ConfigurationManager.AppSettings["under_value"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "under_daterange",
					Value = System.Configuration.ConfigurationManager.AppSettings["under_daterange"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "last_sync",
					Value = System.Configuration.ConfigurationManager.AppSettings["last_sync"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "over_glycemic_value",
					Value = ConfigurationManager.AppSettings["over_glycemic_value"],
				});
				request.Attributes.Add(new AttributeModel()
				{
					Active = true,
					Name = "over_glycemic_daterange",
					Value = ConfigurationManager.AppSettings["over_glycemic_daterange"],
				});
			}
			request.Active = true;
			UserModel result = null;
			// Local registration runs before the site call, so a site failure leaves the local
			// user in place while the caller receives the error placeholder.
			if(createCEFUser)
			{
				result = (UserModel)Workflows.Users.RegisterUser(request);
			}
			if(request.CreateCMSUser == true)
			{
				var status = Site.CreateUser(request);
				if(!status.Success)
				{
					// Failure is reported as a placeholder user named "ERROR" with the site
					// message in its only note, not as an exception.
					return new UserModel
					{
						UserName = "ERROR",
						Notes = new List<NoteModel> { new NoteModel { Note1 = status.Message } }
					};
				}
			}
			// When local registration is skipped, the result is null even if the site user was
			// created.
			return result;
		}

		public UserModel Any(UpgradeToPatient request)
		{
			// A null result from the workflow is taken to mean the caller may not upgrade.
			var user = Workflows.Users.UpgradeToPatient(CurrentUser?.ID ?? 0);
			if(user == null)
				throw new InvalidOperationException("Only Support team Users can Upgrade to Patient");
			var updateUser = new UpdateUser
			{
				Contact = (ContactModel)user.Contact,
				Type = (UserTypeModel)user.Type,
				UserName = user.UserName,
				DNNRoles = true
			};
			
			// The local upgrade has already happened when the site update runs; a site failure
			// returns the placeholder without undoing it.
			var status = Site.UpdateUser(updateUser);
			if(!status.Success)
			{
				return new UserModel
				{
					UserName = "ERROR",
					Notes = new List<NoteModel> { new NoteModel { Note1 = status.Message } }
				};
			}
			
			return (UserModel)user;
		}

		public UserModel Any(UpdateUser request)
		{
			var result = true;
			if(request.Type == null && request.TypeID != 0) request.Type = (UserTypeModel)Workflows.UserTypes.Get(request.TypeID);
			// The site is updated first, and when it reports failure the local update is skipped
			// and null is returned.
			if(request.CreateCMSUser == true) result = Site.UpdateUser(request).Success;
			// A zero StatusID defaults to 1 before saving.
			if(request.StatusID == 0) request.StatusID = 1;

			return result ? (UserModel)Workflows.Users.Update(request) : null;
		}

		public UserModel Any(UpdateUserSecure request)
		{
			var result = true;
			// The stored record of the signed-in user is what gets saved, so request fields reach
			// it only through the mobile branch below.
			var user = Workflows.Users.Get(CurrentUser.ID ?? 0);
			// The secure update is the signed-in user's own: the CMS and the user record get that user's name and type.
			request.UserName = user.UserName;
			request.TypeID = user.TypeID;
			request.Type = (UserTypeModel)user.Type;
			request.TypeName = user.Type.Name;
			if(request.FromMobile)
			{
				// Only these two attributes are copied from a mobile request. Each is skipped when
				// the request lacks it, and is added to the stored user first when the user lacks
				// it.
				foreach(var name in new[] { "diabetes_type", "glucose_unit" })
				{
					if(request.Attributes?.Any(a => a.Name == name) != true) continue;
					if(user.Attributes.All(a => a.Name != name)) ((UserModel)user).Attributes.Add(new AttributeModel { Name = name });
					user.Attributes.Single(a => a.Name == name).Value = request.Attributes.Single(a => a.Name == name).Value;
				}
				ContactModel cont = new ContactModel();
				// Contact fields are copied onto the current user's contact. The address is
				// created when absent and receives only the postal code, region and city.
				cont = (ContactModel)CurrentUser.Contact;
				cont.Email1 = request.Contact.Email1;
				cont.FirstName = request.Contact.FirstName;
				cont.LastName = request.Contact.LastName;
				cont.Phone1 = request.Contact.Phone1;
				cont.DateOfBirth = request.Contact.DateOfBirth;
				if(request.Contact.Address != null)
				{
					cont.Address = cont.Address ?? new AddressModel();
					cont.Address.PostalCode = request.Contact.Address.PostalCode;
					cont.Address.RegionID = request.Contact.Address.RegionID;
					cont.Address.City = request.Contact.Address.City;
				}
				user.UserName = request.UserName;
				user.Contact = cont;
			}
			if(request.Type == null && request.TypeID != 0) request.Type = (UserTypeModel)Workflows.UserTypes.Get(request.TypeID);
			// As in UpdateUser, a failed site update returns null and skips the local save.
			if(request.CreateCMSUser == true) result = Site.UpdateUser(request).Success;
			if(request.StatusID == 0) request.StatusID = 1;

			return result ? (UserModel)Workflows.Users.Update(user) : null;
		}
		/// <summary>
		/// Deactivate, reactivate and delete each come in an ID form and a key form, each calling
		/// the matching workflow overload.
		/// </summary>
		public void Any(DeactivateUser request)
		{
			Workflows.Users.Deactivate(request.ID);
		}

		public void Any(DeactivateUserByKey request)
		{
			Workflows.Users.Deactivate(request.Key);
		}

		public void Any(ReactivateUser request)
		{
			Workflows.Users.Reactivate(request.ID);
		}

		public void Any(ReactivateUserByKey request)
		{
			Workflows.Users.Reactivate(request.Key);
		}

		public bool Any(DeleteUser request)
		{
			return Workflows.Users.Delete(request.ID);
		}

		public bool Any(DeleteUserByKey request)
		{
			return Workflows.Users.Delete(request.Key);
		}


		public bool Any(ApproveUserRegistration request)
		{
			// The registration token and the user ID are both passed to the workflow, which alone
			// decides the result.
			var result = Workflows.Users.ApproveUserRegistration(request.Token, request.ID);
			return result;

		}

		public bool CheckForFlagAttributes(List<AttributeModel> attributes)
		{
			// Returns true when none of the nine flag names is present, meaning defaults are still
			// needed. For example, a list holding only "diabetes_type" gives true, and one holding
			// "last_sync" gives false. A null list makes FirstOrDefault throw.
			var attribute = attributes
				.FirstOrDefault(a =>
					a.Name == "over_percentage"
					|| a.Name == "over_value"
					|| a.Name == "over_daterange"
					|| a.Name == "under_percentage"
					|| a.Name == "under_value"
					|| a.Name == "under_daterange"
					|| a.Name == "last_sync"
					|| a.Name == "over_glycemic_value"
					|| a.Name == "over_glycemic_daterange"
				);
			if(attribute == null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
