/*
 * Provides country search, lookup, create, update, activation and delete endpoints, each
 * forwarding to the country workflow on the inherited Workflows property. Search results are built
 * by the inherited GetPagedResults, with the boolean choosing the full or listing form. The
 * Connect endpoint reuses the listing search but returns only the rows. Single-record results are
 * cast with `as`, so a missing or wrong-typed result comes back as null.
 */
#region using

using System.Collections.Generic;
using MileTro.Interfaces;
using MileTro.Models;
using MileTro.Utilities;

#endregion

namespace MileTro.Framework.Geography
{
    public class CountryService : MileTroServiceBase
    {
        public CountryPagedResults Any(GetCountries request)
        {
            return GetPagedResults(request, false);
        }

        public CountryPagedResults Any(GetCountriesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        public List<CountryModel> Any(GetCountriesForConnect request)
        {
            // Paging metadata such as the total count and total pages is dropped here, so Connect
            // clients get only the rows of the requested page.
            return GetPagedResults(request, true).Results;
        }

        public CountryModel Any(GetCountry request)
        {
            return Workflows.Countries.Get(request.ID) as CountryModel;
        }

        public CountryModel Any(GetCountryByKey request)
        {
            return Workflows.Countries.Get(request.Key) as CountryModel;
        }

        public int? Any(CheckCountryExistsByKey request)
        {
            // Returns the ID of the country with this key, or null when none exists, as the route
            // summary for CheckCountryExistsByKey states.
            return Workflows.Countries.CheckExistsByKey(request.Key);
        }

        public CountryModel Any(CreateCountry request)
        {
            // CreateCountry inherits CountryModel, so the request object is the record passed to
            // the workflow.
            return Workflows.Countries.Create(request) as CountryModel;
        }

        public CountryModel Any(UpdateCountry request)
        {
            return Workflows.Countries.Update(request) as CountryModel;
        }

        public bool Any(DeactivateCountry request)
        {
            return Workflows.Countries.Deactivate(request.ID);
        }

        public bool Any(DeactivateCountryByKey request)
        {
            return Workflows.Countries.Deactivate(request.Key);
        }

        public bool Any(ReactivateCountry request)
        {
            return Workflows.Countries.Reactivate(request.ID);
        }

        public bool Any(ReactivateCountryByKey request)
        {
            return Workflows.Countries.Reactivate(request.Key);
        }

        public bool Any(DeleteCountry request)
        {
            // Deletion here is separate from deactivation; the workflow decides what each one
            // does.
            return Workflows.Countries.Delete(request.ID);
        }

        public bool Any(DeleteCountryByKey request)
        {
            return Workflows.Countries.Delete(request.Key);
        }
    }
}
