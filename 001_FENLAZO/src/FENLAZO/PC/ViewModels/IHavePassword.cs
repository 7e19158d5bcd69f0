/*
 * Exposes a password as a SecureString for view models.
 */
using System.Security;

namespace FENLAZO.PC.ViewModels
{
    public interface IHavePassword
    {
        SecureString Password { get; }
    }
}
