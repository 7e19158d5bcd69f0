/*
 * Declares the country request types and binds each route and verb to a CountryService handler.
 * Read routes carry no attribute, except Connect, which requires a named auth provider. Checks and
 * writes carry Authenticate. The create and update requests inherit CountryModel, so the body is
 * the country record. Deactivation, reactivation and deletion come in a by-ID and a by-key form,
 * with the key routes ending in a distinct segment.
 */
#region using

using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

#endregion

namespace MileTro.Framework.Geography
{
    [Route("/Countries", "GET", Summary = "Use to get countries")]
    public class GetCountries : CountrySearchModel, IReturn<CountryPagedResults>
    {
    }

    /// <summary>
    /// Has the same fields as GetCountries; the handler passes asListing true for this route.
    /// </summary>
    [Route("/Countries/Listing", "GET", Summary = "Use to get countries")]
    public class GetCountriesAsListing : CountrySearchModel, IReturn<CountryPagedResults>
    {
    }

    /// <summary>
    /// Only sessions from the named auth provider are accepted. The handler returns a bare list
    /// taken from the listing search.
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Countries/Connect", "GET", Summary = "Use to get countries")]
    public class GetCountriesForConnect : CountrySearchModel, IReturn<List<CountryModel>>
    {
    }

    [Route("/Country/{ID}", "GET", Summary = "Use to get a specific country")]
    public class GetCountry : ImplementsID, IReturn<CountryModel>
    {
    }

    /// <summary>
    /// The trailing ByKey segment separates this route from the by-ID path /Country/{ID}.
    /// </summary>
    [Route("/Country/{Key}/ByKey", "GET", Summary = "Use to get a specific country")]
    public class GetCountryByKey : ImplementsKey, IReturn<CountryModel>
    {
    }

    /// <summary>
    /// Uses POST, although it only checks existence, and the response is null when the key is
    /// absent.
    /// </summary>
    [Authenticate]
    [Route("/Country/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckCountryExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    [Authenticate]
    [Route("/Country/Create", "POST", Summary = "Use to create country")]
    public class CreateCountry : CountryModel, IReturn<CountryModel>
    {
    }
        
    /// <summary>
    /// Shares the path /Country/{ID} with GetCountry and is told apart from it only by the POST
    /// verb.
    /// </summary>
    [Authenticate]
    [Route("/Country/{ID}", "POST", Summary = "Use to update country")]
    public class UpdateCountry : CountryModel, IReturn<CountryModel>
    {
    }

    [Authenticate]
    [Route("/Country/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific country")]
    public class DeactivateCountry : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Country/{Key}/Deactivate/ByKey", "POST", Summary = "Use to deactivate a specific country")]
    public class DeactivateCountryByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Country/{ID}/Reactivate", "POST", Summary = "Use to reactivate a specific country")]
    public class ReactivateCountry : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Country/{Key}/Reactivate/ByKey", "POST", Summary = "Use to reactivate a specific country")]
    public class ReactivateCountryByKey : ImplementsKey, IReturn<bool>
    {
    }

    /// <summary>
    /// Delete uses its own path and POST, not the HTTP DELETE verb.
    /// </summary>
    [Authenticate]
    [Route("/Country/{ID}/Delete", "POST", Summary = "Use to delete a specific country")]
    public class DeleteCountry : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Country/{Key}/Delete/ByKey", "POST", Summary = "Use to delete a specific country")]
    public class DeleteCountryByKey : ImplementsKey, IReturn<bool>
    {
    }
}
