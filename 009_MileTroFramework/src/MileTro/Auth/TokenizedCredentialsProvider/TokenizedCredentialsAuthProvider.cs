namespace MileTro.Auth.TokenizedCredentialsProvider
{
	using System;
	using System.Security.Cryptography;
	using System.Text;

	using ServiceStack;
	using ServiceStack.Auth;

	using MileTro.Utilities;

	/// <summary>
	/// Authenticates a user name with a token issued for it by the CMS (UserName + token as Password)
	/// </summary>
	public class TokenizedCredentialsAuthProvider : CredentialsAuthProvider
	{
		/// <summary>
		/// Gets the provider name.
		/// </summary>
		public new static string Name => "TokenizedCredentialsAuthProvider";

		/// <summary>
		/// Gets the provider authentication realm.
		/// </summary>
		public static string Realm => "auth/TokenizedCredentialsAuthProvider";

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenizedCredentialsAuthProvider"/> class.
		/// </summary>
		public TokenizedCredentialsAuthProvider()
		{
			this.Provider = Name;
			this.AuthRealm = Realm;
		}

		/// <summary>
		/// The token is the CMS-encrypted, Base64 UTF-16 text "{UserName}||…"
		/// </summary>
		public override bool TryAuthenticate(IServiceBase authService, string userName, string password)
		{
			if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password))
			{
				return false;
			}

			try
			{
				var token = Encoding.Unicode.GetString(Convert.FromBase64String(CMSApiEncoder.Decrypt(password, false)));
				return token.StartsWith(userName + "||", StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
			{
				return false;
			}
		}
	}
}
