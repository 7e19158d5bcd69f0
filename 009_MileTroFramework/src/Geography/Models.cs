/*
 * Declares the address-book request types, which bind routes to the handlers in AddressService.
 * Every route carries Authenticate, so unauthenticated calls are refused before any handler runs.
 * The create and update requests inherit AccountAddressModel, so the posted body is the address
 * itself. Deactivation comes in a by-ID and a by-key form.
 */
#region using

using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

#endregion

namespace MileTro.Framework.Geography
{
    #region Address Book

    [Authenticate]
    [Route("/AddressBook/{AccountID}", "GET", Summary = "Use get the address book for a specific user")]
    public class GetAddressBook : IReturn<List<AccountAddressModel>>
    {
        /// <summary>
        /// AccountID is an int, so the route segment must parse as an integer; it is marked
        /// required in the API metadata.
        /// </summary>
        [ApiMember(Name="AccountID", Description="Database ID for the account", IsRequired=true)]
        public int AccountID { get; set; }
    }

    

    [Authenticate]
    [Route("/AddressBook/Create", "POST", Summary = "Use to add an address in the address book")]
    public class CreateAddressInBook : AccountAddressModel, IReturn<AccountAddressModel>
    {
    }

    [Authenticate]
    [Route("/AddressBook/Update", "POST", Summary = "Use to update address")]
    public class UpdateAddressInBook : AccountAddressModel, IReturn<AccountAddressModel>
    {
    }

    [Authenticate]
    [Route("/AddressBook/{ID}/Deactivate", "POST", Summary = "Use to deactivate an address in the address book")]
    public class DeactivateAddressInBook : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// The by-key route adds a trailing segment so that it does not collide with the by-ID route.
    /// </summary>
    [Authenticate]
    [Route("/AddressBook/{Key}/Deactivate/Key", "POST", Summary = "Use to deactivate an address in the address book")]
    public class DeactivateAddressInBookByKey : ImplementsKey, IReturn<bool>
    {
    }

    #endregion
}
