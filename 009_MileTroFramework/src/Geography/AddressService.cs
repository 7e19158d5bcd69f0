/*
 * Manages account address books by forwarding each request to the address-book workflow. Listing
 * takes an explicit account ID from the route, unlike the current-user variant, which looks the
 * account up from the session. Create and update return the stored address cast with `as`, and
 * deactivation comes in a by-ID and a by-key form.
 */
#region using

using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces;
using MileTro.Models;
using MileTro.Utilities;

#endregion

namespace MileTro.Framework.Geography
{
    public class AddressService : MileTroServiceBase
    {
        #region Address Book

        public List<AccountAddressModel> Any(GetAddressBook request)
        {
            // Cast throws InvalidCastException if any returned entry is not an
            // AccountAddressModel.
            return Workflows.AddressBooks.GetAddressBook(request.AccountID).Cast<AccountAddressModel>().ToList();
        }

        public AccountAddressModel Any(CreateAddressInBook request)
        {
            // The request itself is the address model, since CreateAddressInBook inherits
            // AccountAddressModel, so it is passed as-is.
            return Workflows.AddressBooks.CreateAddressInBook(request) as AccountAddressModel;
        }

        public AccountAddressModel Any(UpdateAddressInBook request)
        {
            return Workflows.AddressBooks.UpdateAddressInBook(request) as AccountAddressModel;
        }

        public bool Any(DeactivateAddressInBook request)
        {
            return Workflows.AddressBooks.DeactivateAddressInBook(request.ID);
        }

        public bool Any(DeactivateAddressInBookByKey request)
        {
            // Deactivation by key goes to the same workflow method name as by ID, with the
            // overload chosen by the type of Key.
            return Workflows.AddressBooks.DeactivateAddressInBook(request.Key);
        }

        #endregion
    }
}
