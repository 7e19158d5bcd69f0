namespace MileTro.Framework.Contacts
{
    using ServiceStack;

	/// <summary>
	/// Basic login request with username and password
    /// POST ServiceNameSpace/service/login
    /// {
    ///     "UserName": "someUserName",
    ///     "Password": "Password!234"
    /// }
	/// </summary>
    [Route("/LoginUser/", "POST", Summary = "Pass in user credentials to log into the site.")]
    public class LoginUser : IReturn<LoginUserResponse>
	{
        /// <summary>
        /// Gets or sets user name
        /// </summary>
        [ApiMember(Name = "UserName", IsRequired = true, ParameterType = "body", DataType = "string", Description = "UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets password
        /// </summary>
        [ApiMember(Name = "Password", IsRequired = true, ParameterType = "body", DataType = "string", Description = "Password")]
        public string Password { get; set; }
	}

    /// <summary>
    /// Synchronize a user by a third party key.
    /// </summary>
    [Route("/User/Sync/{Key}", "POST", Summary = "Tells the system to synchronize an account based on it's third party system key.")]
    public class SyncUserByKey : ImplementsKey, IReturn<bool> { }

    /// <summary>
    /// The DTO used for this is checked by the Validation server 
    /// that is in charge of providing access.
    /// This pass in an account and an encrypted token.
    /// It will verify the token with the dedicated validation server.
    /// </summary>
    [Route("/User/AuthUserByThirdParty", "POST", Summary = "Use to mark the session with this account as being logged in. This process uses an encrypted token which must be provided as it will be validated against a validation server")]
    public class AuthUserByThirdParty : IReturn<LoginUserResponse>
    {
        /// <summary>
        /// The third party key of the account to authenticate
        /// </summary>
        [ApiMember(Name = "AccountKey", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "The Third party Key for the Account")]
        public string AccountKey { get; set; }

        /// <summary>
        /// The encrypted token that will allow the authentication
        /// </summary>
        [ApiMember(Name = "Token", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "The encrypted token to use for validation")]
        public string Token { get; set; }
    }

    /// <summary>
    /// The DTO used for this is checked by the Validation server 
    /// that is in charge of providing access.
    /// This pass in an user and an encrypted token.
    /// It will verify the token with the dedicated validation server.
    /// </summary>
    [Route("/User/AuthUserByThirdPartyNoAccount", "POST", Summary = "Use to mark the session with this user as being logged in. This process uses an encrypted token which must be provided as it will be validated against a validation server")]
    public class AuthUserByThirdPartyNoAccount : IReturn<LoginUserResponse>
    {
        /// <summary>
        /// The third party key of the user to authenticate
        /// </summary>
        [ApiMember(Name = "UserKey", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "The Third party Key for the User")]
        public string UserKey { get; set; }

        /// <summary>
        /// The encrypted token that will allow the authentication
        /// </summary>
        [ApiMember(Name = "Token", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "The encrypted token to use for validation")]
        public string Token { get; set; }
    }

    [Route("/User/Approve", "GET", Summary = "")]
    public class ApproveUserRegistration : IReturn<bool>
    {
        /// <summary>
        /// The encrypted token that will allow the authentication
        /// </summary>
        [ApiMember(Name = "Token", DataType = "string", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "The encrypted token to use for validation")]
        public string Token { get; set; }
        [ApiMember(Name = "ID", DataType = "int", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "CEF User ID")]
        public int ID { get; set; }
    }

    [Route("/User/RefreshAuthentication", "POST", Summary = "")]
    public class RefreshAuthentication : IReturn<LoginUserResponse>
    {


    }

    [Route("/User/AssignPrimaryHCP", "POST", Summary = "")]
    public class AssignPrimaryHCP : IReturn<bool>
    {
        [ApiMember(Name = "HcpID", DataType = "int", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "ID of HCP being set as primary")]
        public int HcpID { get; set; }
    }

    [Route("/User/GetPatientFlags", "POST", Summary = "")]
    public class GetPatientFlags : IReturn<Models.FENLAZOPatientFlagsModel>
    {
        [ApiMember(Name = "PatientID", DataType = "int", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "ID of Patient whos flags you want to recieve")]
        public int PatientID { get; set; }
    }

    [Route("/User/IsPrimaryHCP", "POST", Summary = "")]
    public class IsPrimaryHCP : IReturn<bool>
    {
        [ApiMember(Name = "PatientID", DataType = "int", ParameterType = "body", IsRequired = true, AllowMultiple = false, Description = "ID of Patient to check primary HCP")]
        public int PatientID { get; set; }
    }

    [Route("/User/UpdatePatientFlags", "POST", Summary = "")]
    public class UpdatePatientFlags : Models.FENLAZOPatientFlagsModel, IReturn<bool> { }

    /// <summary>
    /// Response for Login User
    /// </summary>
    public class LoginUserResponse
    {
        /// <summary>
        /// Is the user logged in?
        /// </summary>
        public bool IsLoggedIn { get; set; }

        /// <summary>
        /// Is the user account on hold
        /// </summary>
        public bool? AccountIsOnHold { get; set; }

        /// <summary>
        /// A message has be sent related to the login
        /// </summary>
        public string Message { get; set; }

		/// <summary>
		/// Type of user.
		/// </summary>
		public string UserType { get; set; }
    }
}
