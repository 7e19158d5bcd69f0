// Stand-in for the CMS's membership provider (DNN keeps sign-ins in its own database, not available here):
// sign-ins live in this process only, with their passwords as given; what the API calls works, the rest is not supported.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Web.Security;

namespace MileTro.Integration.Site
{
	/// <summary>
	/// Keeps sign-ins in a static, process-wide dictionary keyed by user name regardless of case.
	/// CreateUser adds to it, ValidateUser compares passwords as given, GetUser looks users up by
	/// name or by their int ID, and other calls throw NotSupportedException.
	/// </summary>
	public class CMSMembershipProvider : MembershipProvider
	{
		private class SignIn
		{
			public int ID;
			public string Email;
			public string Password;
			public DateTime Created;
		}

		private static int lastID;
		private static readonly ConcurrentDictionary<string, SignIn> SignIns = new ConcurrentDictionary<string, SignIn>(StringComparer.OrdinalIgnoreCase);

		private MembershipUser ToUser(string name, SignIn s) =>
			new MembershipUser(Name, name, s.ID, s.Email, null, null, true, false, s.Created, DateTime.Now, DateTime.Now, s.Created, DateTime.MinValue);

		/// <summary>
		/// Ignores the question, answer, isApproved and providerUserKey arguments, so every user is
		/// created approved and not locked out, with an ID counted up from 1.
		/// </summary>
		public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
		{
			if (string.IsNullOrWhiteSpace(username)) { status = MembershipCreateStatus.InvalidUserName; return null; }
			if (string.IsNullOrEmpty(password) || password.Length < MinRequiredPasswordLength) { status = MembershipCreateStatus.InvalidPassword; return null; }
			var signIn = new SignIn { ID = System.Threading.Interlocked.Increment(ref lastID), Email = email, Password = password, Created = DateTime.Now };
			status = SignIns.TryAdd(username, signIn) ? MembershipCreateStatus.Success : MembershipCreateStatus.DuplicateUserName;
			return status == MembershipCreateStatus.Success ? ToUser(username, signIn) : null;
		}

		/// <summary>
		/// Failed attempts are not counted, so MaxInvalidPasswordAttempts never locks anyone out.
		/// </summary>
		public override bool ValidateUser(string username, string password)
		{
			SignIn s;
			return username != null && SignIns.TryGetValue(username, out s) && s.Password == password;
		}

		public override MembershipUser GetUser(string username, bool userIsOnline)
		{
			SignIn s;
			return username != null && SignIns.TryGetValue(username, out s) ? ToUser(username, s) : null;
		}

		public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
		{
			var found = SignIns.FirstOrDefault(s => providerUserKey is int && s.Value.ID == (int)providerUserKey);
			return found.Value != null ? ToUser(found.Key, found.Value) : null;
		}

		public override bool DeleteUser(string username, bool deleteAllRelatedData)
		{
			SignIn s;
			return SignIns.TryRemove(username, out s);
		}

		public override string ApplicationName { get; set; } = "/";
		public override bool EnablePasswordReset => false;
		public override bool EnablePasswordRetrieval => false;
		public override int MaxInvalidPasswordAttempts => 5;
		public override int MinRequiredNonAlphanumericCharacters => 0;
		public override int MinRequiredPasswordLength => 6;
		public override int PasswordAttemptWindow => 10;
		public override MembershipPasswordFormat PasswordFormat => MembershipPasswordFormat.Clear;
		public override string PasswordStrengthRegularExpression => string.Empty;
		public override bool RequiresQuestionAndAnswer => false;
		public override bool RequiresUniqueEmail => false;

		public override bool ChangePassword(string username, string oldPassword, string newPassword) => throw new NotSupportedException();
		public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) => throw new NotSupportedException();
		public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
		public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
		public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
		public override int GetNumberOfUsersOnline() => throw new NotSupportedException();
		public override string GetPassword(string username, string answer) => throw new NotSupportedException();
		public override string GetUserNameByEmail(string email) => throw new NotSupportedException();
		public override string ResetPassword(string username, string answer) => throw new NotSupportedException();
		public override bool UnlockUser(string userName) => throw new NotSupportedException();
		public override void UpdateUser(MembershipUser user) => throw new NotSupportedException();
	}
}
