namespace MileTro.Framework.Shopping
{
    using System.Linq;
    using MileTro.Core;
    using MileTro.Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;
    using System.Collections.Generic;

    [Route( "/Shopping/CartTypes/", "GET", Summary = "Use to get a list of cart types" )]
    public class GetCartTypes : TypeSearchModel, IReturn<CartTypePagedResults>
    {
    }

    [Route( "/Shopping/CartTypes/Listing", "GET", Summary = "Use to get a list of cart types as a listing only (for dropdowns)" )]
    public class GetCartTypesAsListing : TypeSearchModel, IReturn<CartTypePagedResults>
    {
    }

    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route( "/Shopping/CartTypes/ForConnect", "POST", Summary = "Get All Accounts" )]
    public class GetCartTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
    {
    }

    [Route( "/Shopping/CartType/{ID}", "GET", Summary = "Use to get a specific cart type" )]
    public class GetCartType : ImplementsID, IReturn<TypeModel>
    {
    }

    [Route( "/Shopping/CartType/{Key}/Key", "GET", Summary = "Use to get a specific cart type by the custom key" )]
    public class GetCartTypeByKey : ImplementsKey, IReturn<TypeModel>
    {
    }

    [Route( "/Shopping/CartType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
    public class CheckCartTypeExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/Create", "POST", Summary = "Use to create a new cart type" )]
    public class CreateCartType : TypeModel, IReturn<TypeModel>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{ID}", "POST", Summary = "Use to create a new cart type" )]
    public class UpdateCartType : TypeModel, IReturn<TypeModel>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific cart type from the system [Soft-Delete]" )]
    public class DeactivateCartType : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific cart type from the system [Soft-Delete]" )]
    public class DeactivateCartTypeByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific cart type from the system [Restore from Soft-Delete]" )]
    public class ReactivateCartType : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific cart type from the system [Restore from Soft-Delete]" )]
    public class ReactivateCartTypeByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{ID}/Delete", "POST", Summary = "Removes a specific cart type from the system [Hard-Delete]" )]
    public class DeleteCartType : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Shopping/CartType/{Key}/Delete/Key", "POST", Summary = "Removed a specific cart type from the system [Hard-Delete]" )]
    public class DeleteCartTypeByKey : ImplementsKey, IReturn<bool>
    {
    }

    public class CartTypePagedResults : PagedResults<TypeModel>
    {
    }

    public class CartTypeService : MileTroServiceBase
    {
        private CartTypePagedResults GetPagedResults
        (
            TypeSearchModel request,
            bool asListing
        )
        {
            var results = new CartTypePagedResults();

            int totalPages;
            int totalCount;
            results.Results = Workflows.CartTypes.Search( request, asListing, out totalPages, out totalCount ).Cast<TypeModel>().ToList();
            results.CurrentCount = results.Results.Count;
            results.CurrentPage = request.Paging?.StartIndex.HasValue == true ? request.Paging.StartIndex.GetValueOrDefault() : 1;
            results.TotalPages = totalPages;
            results.TotalCount = totalCount;

            return results;
        }

        /// <summary>
        /// Use to get multiple custom records
        /// </summary>
        public CartTypePagedResults Any( GetCartTypes request )
        {
            return GetPagedResults( request, false );
        }

        /// <summary>
        /// Use to get multiple custom records as a listing only (for dropdowns)
        /// </summary>
        public CartTypePagedResults Any( GetCartTypesAsListing request )
        {
            return GetPagedResults( request, true );
        }

        /// <summary>
        /// Use to get a specific cart type by unique ID
        /// </summary>
        public TypeModel Any( GetCartType request )
        {
            return Workflows.CartTypes.Get( request.ID ) as TypeModel;
        }

        /// <summary>
        /// Use to get a specific cart type by the custom key
        /// </summary>
        public TypeModel Any( GetCartTypeByKey request )
        {
            return Workflows.CartTypes.Get( request.Key ) as TypeModel;
        }

        /// <summary>
        /// Checks if a cart type exists by a custom key and return the ID if it exists
        /// </summary>
        public int? Any( CheckCartTypeExistsByKey request )
        {
            return Workflows.CartTypes.CheckExistsByKey( request.Key );
        }

        /// <summary>
        /// Use to create a new cart type
        /// </summary>
        public TypeModel Any( CreateCartType request )
        {
            return Workflows.CartTypes.Create( request ) as TypeModel;
        }

        /// <summary>
        /// Use to update a specific cart type
        /// </summary>
        public TypeModel Any( UpdateCartType request )
        {
            return Workflows.CartTypes.Update( request ) as TypeModel;
        }

        /// <summary>
        /// Use to deactivate a specific cart type
        /// </summary>
        public bool Any( DeactivateCartType request )
        {
            return Workflows.CartTypes.Deactivate( request.ID );
        }

        /// <summary>
        /// Use to deactivate a specific cart type by its custom key
        /// </summary>
        public bool Any( DeactivateCartTypeByKey request )
        {
            return Workflows.CartTypes.Deactivate( request.Key );
        }

        /// <summary>
        /// Use to reactivate a specific cart type
        /// </summary>
        public bool Any( ReactivateCartType request )
        {
            return Workflows.CartTypes.Reactivate( request.ID );
        }

        /// <summary>
        /// Use to reactivate a specific cart type by its custom key
        /// </summary>
        public bool Any( ReactivateCartTypeByKey request )
        {
            return Workflows.CartTypes.Reactivate( request.Key );
        }

        /// <summary>
        /// Use to delete a specific cart type
        /// </summary>
        public bool Any( DeleteCartType request )
        {
            return Workflows.CartTypes.Delete( request.ID );
        }

        /// <summary>
        /// Use to delete a specific cart type by its custom key
        /// </summary>
        public bool Any( DeleteCartTypeByKey request )
        {
            return Workflows.CartTypes.Delete( request.Key );
        }
    }
}
