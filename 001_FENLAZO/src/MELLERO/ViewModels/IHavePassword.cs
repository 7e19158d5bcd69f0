using System.Security;

namespace MELLERO.ViewModels
{
    /// <summary>
    /// Defines the interface which should be implemented by any view model that intends to share a password.
    /// </summary>
    public interface IHavePassword
    {
        /// <summary>
        /// Gets current password.
        /// </summary>
        /// <value>
        /// The current password or <code>null</code> if password was not set or it was removed.
        /// </value>
        SecureString Password { get; }
    }
}
