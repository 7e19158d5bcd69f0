/*
 * Serves data scoped to the signed-in user: the address book, patient cases, sales invoices,
 * orders and quotes, user details, and recent addresses. Identity always comes from the session's
 * CurrentUserName or CurrentUser and never from the request. The search handlers overwrite
 * UserExternalID on the incoming request before calling the inherited GetPagedResults, so a client
 * cannot query another user's records. A missing identity is handled either by throwing
 * UnauthorizedAccessException or by returning null, depending on the endpoint. Sales orders and
 * quotes live in separate service classes that follow the same assign-then-check pattern.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using MileTro.Utilities;
using ServiceStack;

#endregion

namespace MileTro.Framework.CurrentUser
{
    [Authenticate]
    [Route("/CurrentUser/AddressBook", "GET", Summary = "Use to get the address book for the current Account")]
    public class GetCurrentUserAddressBook : IReturn<List<AccountAddressModel>>
    {
    }

    public class CurrentUserService : MileTroServiceBase
    {
        #region Current User Address Book

        public List<AccountAddressModel> Any(GetCurrentUserAddressBook request)
        {
            // The account is looked up by the session user name. An account with no ID is treated
            // the same as no account, since its ID is needed for the address book query.
            var account = Workflows.Accounts.Get(CurrentUserName);

            if (account == null || !account.ID.HasValue)
            {
                throw new UnauthorizedAccessException();
            }

            return
                Workflows.AddressBooks.GetAddressBook(account.ID.Value)
                    .Cast<AccountAddressModel>()
                    .ToList();
        }

        #endregion

        /// <summary>
        /// CurrentUser is checked before the request is touched. The external ID is then forced to
        /// the session user name, replacing whatever the client sent, and the listing form of the
        /// search is used.
        /// </summary>
        public PatientCasePagedResults Any(GetCurrentUserPatientCases request)
        {
            if (CurrentUser == null)
            {
                throw new UnauthorizedAccessException();
            }
            request.UserExternalID = CurrentUserName;
            return GetPagedResults(request, true);
        }

        public SalesInvoicePagedResults Post(GetCurrentUserSalesInvoices request)
        {
            // The assignment runs before the check, so the check tests the session identity and
            // ignores any client-supplied value. An anonymous session leaves the value empty,
            // which causes the throw.
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, false);
        }

        public SalesInvoicePagedResults Post(GetCurrentUserSalesInvoicesAsListing request)
        {
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, true);
        }

        public UserModel Any(UpdateCurrentUser request)
        {
            // Both variables point to the same object, so setting ID also changes the incoming
            // request.
            UpdateCurrentUser requestToSend = request;
            var currentUser = Workflows.Users.Get(CurrentUserName);
            if (currentUser == null)
            {
                return null;
            }
            // Replacing the client-sent ID with the looked-up user's ID means the update always
            // targets the caller's own record. If the user lookup finds nothing, the method
            // returns null and no update is attempted.
            requestToSend.ID = currentUser.ID;
            return Workflows.Users.Update(requestToSend) as UserModel;
        }

        public AccountModel Any(Framework.CurrentAccount.GetCurrentAccount request)
        {
            // The explicit cast throws InvalidCastException if CurrentAccount holds another
            // IAccountModel type.
            return (AccountModel)CurrentAccount;
        }

        public RecentlyUsedAddressModel Any(GetCurrentUserRecentAddresses request)
        {
            return Workflows.Addresses.GetRecentlyUsedAddressModel(CurrentUserName) as RecentlyUsedAddressModel;
        }

        public UserModel Any(GetCurrentUser request)
        {
            if (string.IsNullOrWhiteSpace(CurrentUserName))
            {
                return null;
            }

            // Reloads the user by ID from the workflow, so the response reflects stored data and
            // not the cached session user. `.Value` throws InvalidOperationException if the ID is
            // null.
            int id = CurrentUser.ID.Value;
            return Workflows.Users.Get(id) as UserModel;
        }

        public UserMobileModel Any(GetCurrentUserMobile request)
        {
            // CurrentUser is read before the user-name check but used only after it passes.
            IUserModel user = CurrentUser;

            if (string.IsNullOrWhiteSpace(CurrentUserName))
            {
                return null;
            }

            return Workflows.Users.GetForMobile(user) as UserMobileModel;
        }

        public UserModel Any(GetCurrentUserName request)
        {
            var user = CurrentUserName;
            // Returns a model carrying only UserName, with every other field at its default, or
            // null when no user is signed in.
            return !string.IsNullOrWhiteSpace(user) ? new UserModel { UserName = user } : null;
        }
    }

    /// <summary>
    /// Same session-scoping pattern as the invoice handlers, applied to sales orders, with one
    /// endpoint for the full form and one for the listing form.
    /// </summary>
    public class CurrentUserSalesOrderService : MileTroServiceBase
    {
        public SalesOrderPagedResults Post(GetCurrentUserSalesOrders request)
        {
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, false);
        }

        public SalesOrderPagedResults Post(GetCurrentUserSalesOrdersAsListing request)
        {
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, true);
        }
    }

    /// <summary>
    /// Same session-scoping pattern applied to sales quotes. The asListing flag differs between the
    /// two handlers.
    /// </summary>
    public class CurrentUserSalesQuoteService : MileTroServiceBase
    {
        public SalesQuotePagedResults Post(GetCurrentUserSalesQuotes request)
        {
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, false);
        }

        public SalesQuotePagedResults Post(GetCurrentUserSalesQuotesAsListing request)
        {
            request.UserExternalID = CurrentUserName;

            if (string.IsNullOrWhiteSpace(request.UserExternalID))
            {
                throw new UnauthorizedAccessException();
            }

            return GetPagedResults(request, true);
        }
    }
}
