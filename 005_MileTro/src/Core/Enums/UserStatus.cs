namespace MileTro.Core.Enums
{
    /// <summary>
    /// The statuses a user may have in the context of their creation/registration on the system.
    /// </summary>
    public enum UserStatus
    {
        /// <summary>Newly registered user.</summary>
        Registered = 1, 

        /// <summary>The e-mail has been sent for the user to finish registration and prove their identity.</summary>
        EmailSent = 2, 

        /// <summary>The e-mail has been confirmed providing full access to the account.</summary>
        EmailVerified = 3
    }
}
