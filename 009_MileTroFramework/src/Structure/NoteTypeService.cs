/*
 * Declares the ServiceStack request types for the note type endpoints, plus NoteTypeService, which
 * answers each request by delegating to Workflows.NoteTypes. Each request class gets its fields
 * from its base class (NoteTypeSearchModel, ImplementsID, ImplementsKey or NoteTypeModel). Its
 * route attribute fixes the path and verb, and IReturn declares the response type. ServiceStack
 * dispatches each request to the Any overload whose parameter type matches the request class. Most
 * single-item operations come in an ID form and a Key form, and the Key form's route ends in a
 * literal Key segment.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Structure
{
    #region Get All Note type

    /// <summary>
    /// Retrieves a listing of all the Note types.
    /// /Structure/NoteTypes/?page=1&size=10 .....etc.
    /// </summary>
    [Route("/Structure/NoteTypes/", HttpMethods.Get, Summary = "Use to get a list of note types")]
    public class GetNoteTypes : NoteTypeSearchModel, IReturn<NoteTypePagedResults>
    {
    }

    /// <summary>
    /// Retrieves a listing of all active Note types.
    /// /Structure/NoteTypes/Listing?page=1&size=10 .....etc.
    /// </summary>
    [Route("/Structure/NoteTypes/Listing", HttpMethods.Get, Summary = "Use to get a list of note types as a listing only (for dropdowns)")]
    public class GetNoteTypesAsListing : NoteTypeSearchModel, IReturn<NoteTypePagedResults>
    {
    }

    #endregion Get All Note types

    #region Get All Note types for Connect

    /// <summary>
    /// Retrieves a listing of all the Note types.
    /// /Structure/NoteTypes/ForConnect
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Structure/NoteTypes/ForConnect", HttpMethods.Post, Summary = "Get All Accounts")]
    public class GetNoteTypesForConnect : NoteTypeSearchModel, IReturn<List<NoteTypeModel>>
    {
    }

    #endregion

    #region Get Specific Note type

    /// <summary>
    /// The same path under POST is UpdateNoteType, so only the HTTP verb separates reading a note
    /// type from updating it; ID is bound from the path segment.
    /// </summary>
    [Route("/Structure/NoteType/{ID}", HttpMethods.Get, Summary = "Use to get a specific note type")]
    public class GetNoteType : ImplementsID, IReturn<NoteTypeModel>
    {
    }

    #endregion Get Specific Note type

    #region Get Specific Note type by Unique Key

    /// <summary>
    /// The trailing literal Key segment keeps this route apart from the {ID} route, so a key value
    /// is bound to Key and never to ID.
    /// </summary>
    [Route("/Structure/NoteType/{Key}/Key", HttpMethods.Get, Summary = "Use to get a specific note type by the custom key")]
    public class GetNoteTypeByKey : ImplementsKey, IReturn<NoteTypeModel>
    {
    }

    #endregion Get Specific Note type by Unique Key

    #region Check Name Exists

    /// <summary>
    /// Only reads, yet is mapped to POST, and it carries no Authenticate attribute, unlike the
    /// create, update and state-changing routes.
    /// </summary>
    [Route("/Structure/NoteType/Exists/{Key}", HttpMethods.Post, Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckNoteTypeExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    #endregion Check Name Exists

    #region Create Note type

    /// <summary>
    /// Creates a new Note type based upon the NoteTypeModel
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/Create", HttpMethods.Post, Summary = "Use to create a new note type")]
    public class CreateNoteType : NoteTypeModel, IReturn<NoteTypeModel>
    {
    }

    #endregion Create Note type

    #region Update Note type

    /// <summary>
    /// Update an existing Note type based upon NoteTypeModel
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{ID}", HttpMethods.Post, Summary = "Use to create a new note type")]
    public class UpdateNoteType : NoteTypeModel, IReturn<NoteTypeModel>
    {
    }

    #endregion Update Note type

    #region Deactivate Note type

    /// <summary>
    /// Deactivates a specific Note type
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{ID}/Deactivate", HttpMethods.Post, Summary = "Deactivate a specific note type from the system [Soft-Delete]")]
    public class DeactivateNoteType : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// Key twin of DeactivateNoteType; its /Deactivate/Key suffix is what keeps a key from being
    /// matched by the {ID}/Deactivate route.
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{Key}/Deactivate/Key", HttpMethods.Post, Summary = "Deactivate a specific note type from the system [Soft-Delete]")]
    public class DeactivateNoteTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Deactivate Note type

    #region Reactivate Note type

    /// <summary>
    /// Reactivates a specific Note type
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{ID}/Reactivate", HttpMethods.Post, Summary = "Reactivate a specific note type from the system [Restore from Soft-Delete]")]
    public class ReactivateNoteType : ImplementsID, IReturn<bool>
    {
    }

    /// <summary>
    /// As with deactivation, the literal Key suffix is the only thing that separates this route
    /// from the ID-based reactivate route.
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{Key}/Reactivate/Key", HttpMethods.Post, Summary = "Reactivate a specific note type from the system [Restore from Soft-Delete]")]
    public class ReactivateNoteTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Reactivate Note type

    #region Delete Note type

    /// <summary>
    /// Deletes a specific Note type
    /// </summary>
    [Authenticate]
    [Route("/Structure/NoteType/{ID}/Delete", HttpMethods.Post, Summary = "Removes a specific note type from the system [Hard-Delete]")]
    public class DeleteNoteType : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route("/Structure/NoteType/{Key}/Delete/Key", HttpMethods.Post, Summary = "Removed a specific note type from the system [Hard-Delete]")]
    public class DeleteNoteTypeByKey : ImplementsKey, IReturn<bool>
    {
    }
    #endregion Delete Note type


    /// <summary>
    /// Every handler is a single call into Workflows.NoteTypes, passing the request itself, its ID
    /// or its Key, and casting the result to the declared response type. Because the methods are
    /// named Any, the verb restriction comes only from each request class's Route attribute.
    /// </summary>
    public class NoteTypeService : MileTroServiceBase
    {
        /// <summary>
        /// Used by both list handlers. The asListing flag is passed to Search unchanged and is the
        /// only difference between the full list and the dropdown listing.
        /// </summary>
        private NoteTypePagedResults GetPagedResults(NoteTypeSearchModel request, bool asListing)
        {
            var results = new NoteTypePagedResults();
            int totalPages, totalCount;
            // Cast throws InvalidCastException if any returned item is not a NoteTypeModel. ToList
            // materialises the page so the Count read next is the number of items actually
            // returned.
            results.Results = Workflows.NoteTypes.Search(request, asListing, out totalPages, out totalCount).Cast<NoteTypeModel>().ToList();
            // For example, a last page holding 3 of 23 matches gives CurrentCount 3 while
            // TotalCount below is 23.
            results.CurrentCount = results.Results.Count;
            // With no Paging object the reported page falls back to 1; otherwise StartIndex is
            // copied as is, so StartIndex 2 reports CurrentPage 2.
            results.CurrentPage = request.Paging?.StartIndex ?? 1;
            results.TotalPages = totalPages;
            results.TotalCount = totalCount;
            return results;
        }

        public NoteTypePagedResults Any(GetNoteTypes request)
        {
            // asListing false selects the full search rather than the dropdown listing.
            return GetPagedResults(request, false);
        }

        public NoteTypePagedResults Any(GetNoteTypesAsListing request)
        {
            // Same paging wrapper as GetNoteTypes; only the true flag passed to Search differs.
            return GetPagedResults(request, true);
        }

        #region Get a single Note type

        public NoteTypeModel Any(GetNoteType request)
        {
            // A direct cast, so a non-null result of another type throws InvalidCastException,
            // while a null result passes through as null.
            return (NoteTypeModel)Workflows.NoteTypes.Get(request.ID);
        }

        #endregion Get a single Note type

        #region Get a single Nte type by Unique Key

        public NoteTypeModel Any(GetNoteTypeByKey request)
        {
            // Get is called with Key instead of ID, so overload resolution on the argument's type
            // picks the key lookup.
            return (NoteTypeModel)Workflows.NoteTypes.Get(request.Key);
        }

        #endregion Get a single Nte type by Unique Key

        #region Check a note type exists

        public int? Any(CheckNoteTypeExistsByKey request)
        {
            // The workflow's int? is returned unchanged; the route summary documents null as
            // meaning the key does not exist.
            return Workflows.NoteTypes.CheckExistsByKey(request.Key);
        }

        #endregion Check a note type exists

        #region Create a Note type

        public NoteTypeModel Any(CreateNoteType request)
        {
            // The request is itself a NoteTypeModel, so it is passed to Create whole, with no
            // field copying.
            return (NoteTypeModel)Workflows.NoteTypes.Create(request);
        }

        #endregion Create a Note type

        #region Update a Note type

        public NoteTypeModel Any(UpdateNoteType request)
        {
            // ID is bound from the {ID} route segment onto the request, which is then passed to
            // Update whole.
            return (NoteTypeModel)Workflows.NoteTypes.Update(request);
        }

        #endregion Update a Note type

        #region Deactivate a Note type

        public bool Any(DeactivateNoteType request)
        {
            // The workflow's bool becomes the response body as is.
            return Workflows.NoteTypes.Deactivate(request.ID);
        }

        public bool Any(DeactivateNoteTypeByKey request)
        {
            return Workflows.NoteTypes.Deactivate(request.Key);
        }
        #endregion Deactivate a Note type

        #region Reactivate a Note type

        public bool Any(ReactivateNoteType request)
        {
            return Workflows.NoteTypes.Reactivate(request.ID);
        }

        public bool Any(ReactivateNoteTypeByKey request)
        {
            return Workflows.NoteTypes.Reactivate(request.Key);
        }
        #endregion Reactivate a Note type

        #region Delete a Note type

        public bool Any(DeleteNoteType request)
        {
            // ID-based hard delete; the key-based variant below calls the same Delete name with
            // Key.
            return Workflows.NoteTypes.Delete(request.ID);
        }

        public bool Any(DeleteNoteTypeByKey request)
        {
            return Workflows.NoteTypes.Delete(request.Key);
        }
        #endregion Delete Note type
    }
}
