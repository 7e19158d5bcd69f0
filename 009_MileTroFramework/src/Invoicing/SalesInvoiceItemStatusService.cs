namespace MileTro.Framework.Invoicing
{
    using System.Collections.Generic;
    using System.Linq;
    using MileTro.Core;
    using MileTro.Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

    [Route( "/Invoicing/SalesInvoiceItemStatuses/", "GET", Summary = "Use to get a list of sales invoice item statuses" )]
    public class GetSalesInvoiceItemStatuses : StatusSearchModel, IReturn<SalesInvoiceItemStatusPagedResults>
    {
    }

    [Route( "/Invoicing/SalesInvoiceItemStatuses/Listing", "GET", Summary = "Use to get a list of sales invoice item statuses as a listing only (for dropdowns)" )]
    public class GetSalesInvoiceItemStatusesAsListing : StatusSearchModel, IReturn<SalesInvoiceItemStatusPagedResults>
    {
    }

    [Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
    [Route( "/Invoicing/SalesInvoiceItemStatuses/ForConnect", "POST", Summary = "Get All Accounts" )]
    public class GetSalesInvoiceItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
    }
    [Route( "/Invoicing/SalesInvoiceItemStatus/{ID}", "GET", Summary = "Use to get a specific sales invoice item status" )]
    public class GetSalesInvoiceItemStatus : ImplementsID, IReturn<StatusModel>
    {
    }

    [Route( "/Invoicing/SalesInvoiceItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales invoice item status by the custom key" )]
    public class GetSalesInvoiceItemStatusByKey : ImplementsKey, IReturn<StatusModel>
    {
    }

    [Route( "/Invoicing/SalesInvoiceItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
    public class CheckSalesInvoiceItemStatusExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/Create", "POST", Summary = "Use to create a new sales invoice item status" )]
    public class CreateSalesInvoiceItemStatus : StatusModel, IReturn<StatusModel>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{ID}", "POST", Summary = "Use to create a new sales invoice item status" )]
    public class UpdateSalesInvoiceItemStatus : StatusModel, IReturn<StatusModel>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales invoice item status from the system [Soft-Delete]" )]
    public class DeactivateSalesInvoiceItemStatus : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales invoice item status from the system [Soft-Delete]" )]
    public class DeactivateSalesInvoiceItemStatusByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales invoice item status from the system [Restore from Soft-Delete]" )]
    public class ReactivateSalesInvoiceItemStatus : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales invoice item status from the system [Restore from Soft-Delete]" )]
    public class ReactivateSalesInvoiceItemStatusByKey : ImplementsKey, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales invoice item status from the system [Hard-Delete]" )]
    public class DeleteSalesInvoiceItemStatus : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Invoicing/SalesInvoiceItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales invoice item status from the system [Hard-Delete]" )]
    public class DeleteSalesInvoiceItemStatusByKey : ImplementsKey, IReturn<bool>
    {
    }

    public class SalesInvoiceItemStatusPagedResults : PagedResults<StatusModel>
    {
    }

    public class SalesInvoiceItemStatusService : MileTroServiceBase
    {
        private SalesInvoiceItemStatusPagedResults GetPagedResults
        (
            StatusSearchModel request,
            bool asListing
        )
        {
            var results = new SalesInvoiceItemStatusPagedResults();

            int totalPages;
            int totalCount;
            results.Results = Workflows.SalesInvoiceItemStatuses.Search( request, asListing, out totalPages, out totalCount ).Cast<StatusModel>().ToList();
            results.CurrentCount = results.Results.Count;
            results.CurrentPage = request.Paging?.StartIndex.HasValue == true ? request.Paging.StartIndex.GetValueOrDefault() : 1;
            results.TotalPages = totalPages;
            results.TotalCount = totalCount;

            return results;
        }

        /// <summary>
        /// Use to get multiple custom records
        /// </summary>
        public SalesInvoiceItemStatusPagedResults Any( GetSalesInvoiceItemStatuses request )
        {
            return GetPagedResults( request, false );
        }

        /// <summary>
        /// Use to get multiple custom records as a listing only (for dropdowns)
        /// </summary>
        public SalesInvoiceItemStatusPagedResults Any( GetSalesInvoiceItemStatusesAsListing request )
        {
            return GetPagedResults( request, true );
        }

        /// <summary>
        /// Use to get a specific sales invoice item status by unique ID
        /// </summary>
        public StatusModel Any( GetSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Get( request.ID ) as StatusModel;
        }

        /// <summary>
        /// Use to get a specific sales invoice item status by the custom key
        /// </summary>
        public StatusModel Any( GetSalesInvoiceItemStatusByKey request )
        {
            return Workflows.SalesInvoiceItemStatuses.Get( request.Key ) as StatusModel;
        }

        /// <summary>
        /// Checks if a sales invoice item status exists by a custom key and return the ID if it exists
        /// </summary>
        public int? Any( CheckSalesInvoiceItemStatusExistsByKey request )
        {
            return Workflows.SalesInvoiceItemStatuses.CheckExistsByKey( request.Key );
        }

        /// <summary>
        /// Use to create a new sales invoice item status
        /// </summary>
        public StatusModel Any( CreateSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Create( request ) as StatusModel;
        }

        /// <summary>
        /// Use to update a specific sales invoice item status
        /// </summary>
        public StatusModel Any( UpdateSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Update( request ) as StatusModel;
        }

        /// <summary>
        /// Use to deactivate a specific sales invoice item status
        /// </summary>
        public bool Any( DeactivateSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Deactivate( request.ID );
        }

        /// <summary>
        /// Use to deactivate a specific sales invoice item status by its custom key
        /// </summary>
        public bool Any( DeactivateSalesInvoiceItemStatusByKey request )
        {
            return Workflows.SalesInvoiceItemStatuses.Deactivate( request.Key );
        }

        /// <summary>
        /// Use to reactivate a specific sales invoice item status
        /// </summary>
        public bool Any( ReactivateSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Reactivate( request.ID );
        }

        /// <summary>
        /// Use to reactivate a specific sales invoice item status by its custom key
        /// </summary>
        public bool Any( ReactivateSalesInvoiceItemStatusByKey request )
        {
            return Workflows.SalesInvoiceItemStatuses.Reactivate( request.Key );
        }

        /// <summary>
        /// Use to delete a specific sales invoice item status
        /// </summary>
        public bool Any( DeleteSalesInvoiceItemStatus request )
        {
            return Workflows.SalesInvoiceItemStatuses.Delete( request.ID );
        }

        /// <summary>
        /// Use to delete a specific sales invoice item status by its custom key
        /// </summary>
        public bool Any( DeleteSalesInvoiceItemStatusByKey request )
        {
            return Workflows.SalesInvoiceItemStatuses.Delete( request.Key );
        }
    }
}
