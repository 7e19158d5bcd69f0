/*
 * Declares the ServiceStack request types for the setting type endpoints and SettingTypeService,
 * which delegates each one to Workflows.SettingTypes. The endpoints mirror the note type ones, but
 * they use the generic TypeSearchModel and TypeModel instead of dedicated models.
 * SettingTypePagedResults is declared here as the paging wrapper for TypeModel. The reads and the
 * key existence check have no Authenticate attribute. The listing for Connect requires the named
 * auth provider, and create, update, deactivate, reactivate and delete require an authenticated
 * session.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Structure
{
    #region Get All Setting type

    /// <summary>
    /// Retrieves a listing of all the Setting types.
    /// /Structure/SettingTypes/?page=1&size=10 .....etc.
    /// </summary>
    [Route("/Structure/SettingTypes/", HttpMethods.Get, Summary = "Use to get a list of setting types")]
    public class GetSettingTypes : TypeSearchModel, IReturn<SettingTypePagedResults>
    {
    }

    /// <summary>
    /// Retrieves a listing of all active Setting types.
    /// /Structure/SettingTypes/Listing?page=1&size=10 .....etc.
    /// </summary>
    [Route("/Structure/SettingTypes/Listing", HttpMethods.Get, Summary = "Use to get a list of setting types as a listing only (for dropdowns)")]
    public class GetSettingTypesAsListing : TypeSearchModel, IReturn<SettingTypePagedResults>
    {
    }

    #endregion Get All Setting types

    #region Get All Setting types for Connect

    /// <summary>
    /// Retrieves a listing of all the Setting types.
    /// /Structure/SettingTypes/ForConnect
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Structure/SettingTypes/ForConnect", HttpMethods.Post, Summary = "Get All Accounts")]
    public class GetSettingTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
    {
    }

    #endregion

    #region Get Specific Setting type

    /// <summary>
    /// The same path under POST is UpdateSettingType, so the GET verb is what makes this a read.
    /// </summary>
    [Route("/Structure/SettingType/{ID}", HttpMethods.Get, Summary = "Use to get a specific setting type")]
    public class GetSettingType : ImplementsID, IReturn<TypeModel>
    {
    }

    #endregion Get Specific Setting type

    #region Get Specific Setting type by Unique Key

    /// <summary>
    /// The literal Key segment at the end distinguishes key lookups from ID lookups on the
    /// otherwise identical path shape.
    /// </summary>
    [Route("/Structure/SettingType/{Key}/Key", HttpMethods.Get, Summary = "Use to get a specific setting type by the custom key")]
    public class GetSettingTypeByKey : ImplementsKey, IReturn<TypeModel>
    {
    }

    #endregion Get Specific Setting type by Unique Key

    #region Check Name Exists

    /// <summary>
    /// Read-only but mapped to POST; the response is the setting type's id, or null as the summary
    /// states.
    /// </summary>
    [Route("/Structure/SettingType/Exists/{Key}", HttpMethods.Post, Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckSettingTypeExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    #endregion Check Name Exists

    #region Create Setting type

    /// <summary>
    /// Creates a new Setting type based upon the TypeModel
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/Create", HttpMethods.Post, Summary = "Use to create a new setting type")]
    public class CreateSettingType : TypeModel, IReturn<TypeModel>
    {
    }

    #endregion Create Setting type

    #region Update Setting type

    /// <summary>
    /// Update an existing Setting type based upon TypeModel
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{ID}", HttpMethods.Post, Summary = "Use to create a new setting type")]
    public class UpdateSettingType : TypeModel, IReturn<TypeModel>
    {
    }

    #endregion Update Setting type

    #region Deactivate Setting type

    /// <summary>
    /// Deactivates a specific Setting type
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{ID}/Deactivate", HttpMethods.Post, Summary = "Deactivate a specific setting type from the system [Soft-Delete]")]
    public class DeactivateSettingType : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// Key form of DeactivateSettingType, kept distinct from the {ID}/Deactivate route by its
    /// trailing Key segment.
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{Key}/Deactivate/Key", HttpMethods.Post, Summary = "Deactivate a specific setting type from the system [Soft-Delete]")]
    public class DeactivateSettingTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Deactivate Setting type

    #region Reactivate Setting type

    /// <summary>
    /// Reactivates a specific Setting type
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{ID}/Reactivate", HttpMethods.Post, Summary = "Reactivate a specific setting type from the system [Restore from Soft-Delete]")]
    public class ReactivateSettingType : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// Pairs with ReactivateSettingType; the trailing Key literal routes key values here instead of
    /// into ID.
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{Key}/Reactivate/Key", HttpMethods.Post, Summary = "Reactivate a specific setting type from the system [Restore from Soft-Delete]")]
    public class ReactivateSettingTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Reactivate Setting type

    #region Delete Setting type

    /// <summary>
    /// Deletes a specific Setting type
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{ID}/Delete", HttpMethods.Post, Summary = "Removes a specific setting type from the system [Hard-Delete]")]
    public class DeleteSettingType : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// Key-based hard delete; its path differs from DeleteSettingType only by the trailing Key
    /// segment.
    /// </summary>
    [Authenticate]
    [Route("/Structure/SettingType/{Key}/Delete/Key", HttpMethods.Post, Summary = "Removed a specific setting type from the system [Hard-Delete]")]
    public class DeleteSettingTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Delete Setting type

    /// <summary>
    /// A named subclass with no members; it gives PagedResults&lt;TypeModel&gt; a concrete type to
    /// use as the IReturn of the two list requests.
    /// </summary>
    public class SettingTypePagedResults : PagedResults<TypeModel>
    {
    }

    /// <summary>
    /// Each Any overload maps one request type to one Workflows.SettingTypes call. The workflow's
    /// results are cast to TypeModel, so the response shape is the generic type model.
    /// </summary>
    public class SettingTypeService : MileTroServiceBase
    {
        /// <summary>
        /// Shared paging builder for both list requests; asListing is forwarded to Search and is
        /// the only difference between them.
        /// </summary>
        private SettingTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
        {
            var results = new SettingTypePagedResults();
            int totalPages, totalCount;
            // Search reports totalPages and totalCount through out parameters. Cast throws if any
            // item is not a TypeModel, and ToList fixes the page contents before they are counted.
            results.Results = Workflows.SettingTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
            // CurrentCount is the size of this page only, e.g. 10 of 57 total on a full page.
            results.CurrentCount = results.Results.Count;
            // With a null Paging object this reports page 1; otherwise StartIndex is copied
            // unchanged, e.g. StartIndex 4 gives CurrentPage 4.
            results.CurrentPage = request.Paging?.StartIndex ?? 1;
            results.TotalPages = totalPages;
            results.TotalCount = totalCount;
            return results;
        }

        public SettingTypePagedResults Any(GetSettingTypes request)
        {
            // false requests the full search results.
            return GetPagedResults(request, false);
        }

        public SettingTypePagedResults Any(GetSettingTypesAsListing request)
        {
            // true requests the listing form that the route summary describes as for dropdowns.
            return GetPagedResults(request, true);
        }

        #region Get a single Setting type

        public TypeModel Any(GetSettingType request)
        {
            // A direct cast, so a non-null object of another type throws InvalidCastException and
            // a null passes through.
            return (TypeModel)Workflows.SettingTypes.Get(request.ID);
        }

        #endregion Get a single Setting type

        #region Get a single Type type by Unique Key

        public TypeModel Any(GetSettingTypeByKey request)
        {
            // The Key argument selects the key-based overload of Get.
            return (TypeModel)Workflows.SettingTypes.Get(request.Key);
        }

        #endregion Get a single Type type by Unique Key

        #region Check a setting type exists

        public int? Any(CheckSettingTypeExistsByKey request)
        {
            // The workflow's nullable id is passed through unchanged.
            return Workflows.SettingTypes.CheckExistsByKey(request.Key);
        }

        #endregion Check a setting type exists

        #region Create a Setting type

        public TypeModel Any(CreateSettingType request)
        {
            // The request is itself a TypeModel, so it is handed to Create directly.
            return (TypeModel)Workflows.SettingTypes.Create(request);
        }

        #endregion Create a Setting type

        #region Update a Setting type

        public TypeModel Any(UpdateSettingType request)
        {
            // The request carries the ID bound from the {ID} route segment together with the body
            // fields.
            return (TypeModel)Workflows.SettingTypes.Update(request);
        }

        #endregion Update a Setting type

        #region Deactivate a Setting type

        public bool Any(DeactivateSettingType request)
        {
            // Deactivate by ID; the bool result is returned as the response body.
            return Workflows.SettingTypes.Deactivate(request.ID);
        }

        public bool Any(DeactivateSettingTypeByKey request)
        {
            return Workflows.SettingTypes.Deactivate(request.Key);
        }
        #endregion Deactivate a Setting type

        #region Reactivate a Setting type

        public bool Any(ReactivateSettingType request)
        {
            return Workflows.SettingTypes.Reactivate(request.ID);
        }

        public bool Any(ReactivateSettingTypeByKey request)
        {
            // Reactivate by key, mirroring the ID form above.
            return Workflows.SettingTypes.Reactivate(request.Key);
        }
        #endregion Reactivate a Setting type

        #region Delete a Setting type

        public bool Any(DeleteSettingType request)
        {
            return Workflows.SettingTypes.Delete(request.ID);
        }

        public bool Any(DeleteSettingTypeByKey request)
        {
            // Hard delete by key; the workflow's bool result is passed back unchanged.
            return Workflows.SettingTypes.Delete(request.Key);
        }
        #endregion Delete Setting type
    }
}
