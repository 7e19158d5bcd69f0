/*
 * Declares the GET /Account/Current/ request, whose typed response is an AccountModel for the
 * current user.
 */
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.CurrentAccount
{
    #region "Current Account Methods"
    [Route("/Account/Current/", "GET", Summary = "Get account for the current user logged in")]
    public class GetCurrentAccount : IReturn<AccountModel> { }
    #endregion
}
