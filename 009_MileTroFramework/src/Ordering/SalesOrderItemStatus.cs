using System.Collections.Generic;
using System.Linq;
using MileTro.Workflow;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
    #region Statuses

    #region Gets

    /// <summary>
    /// Use to get a list of sales order item statuses
    /// </summary>
    [Route("/Ordering/SalesOrderItemStatuses/", "GET", Summary = "Use to get a list of sales order item statuses")]
    public class GetSalesOrderItemStatuses : StatusSearchModel, IReturn<SalesOrderItemStatusPagedResults>
    {
        // It uses the same search model as GetStatuses
    }

    /// <summary>
    /// Use to get a list of sales order item statuses as a listing only (for dropdowns)
    /// </summary>
    [Route("/Ordering/SalesOrderItemStatuses/Listing", "GET", Summary = "Use to get a list of sales order item statuses as a listing only (for dropdowns)")]
    public class GetSalesOrderItemStatusesAsListing : StatusSearchModel, IReturn<SalesOrderItemStatusPagedResults>
    {
        // It uses the same search model as GetStatuses
    }

    /// <summary>
    /// Use to get multiple statuses
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Ordering/SalesOrderItemStatuses/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetSalesOrderItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>>
    {
        // No additional criteria is required, as we are only paging
    }

    /// <summary>
    /// Use to get a specific sales order item status
    /// </summary>
    [Route("/Ordering/SalesOrderItemStatus/{ID}", "GET", Summary = "Use to get a specific sales order item status")]
    public class GetSalesOrderItemStatus : ImplementsID, IReturn<StatusModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to get a specific sales order item status by the custom key
    /// </summary>
    [Route("/Ordering/SalesOrderItemStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales order item status by the custom key")]
    public class GetSalesOrderItemStatusByKey : ImplementsKey, IReturn<StatusModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    /// <summary>
    /// Use to check if a sales order item status exists and return the ID
    /// </summary>
    [Route("/Ordering/SalesOrderItemStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckSalesOrderItemStatusExistsByKey : ImplementsKey, IReturn<int?>
    {
        // No additional criteria is required, the properties set above are all that is needed (key)
    }

    #endregion

    #region Creates

    /// <summary>
    /// Use to create a new sales order item status
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/Create", "POST", Summary = "Use to create a new sales order item status")]
    public class CreateSalesOrderItemStatus : StatusModel, IReturn<StatusModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (name)
    }

    #endregion

    #region Updates

    /// <summary>
    /// Use to update a specific sales order item status
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{ID}", "POST", Summary = "Use to create a new sales order item status")]
    public class UpdateSalesOrderItemStatus : StatusModel, IReturn<StatusModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID, name)
    }

    #endregion

    #region Deactivates

    /// <summary>
    /// Use to deactivate a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales order item status from the system [Soft-Delete]")]
    public class DeactivateSalesOrderItemStatus : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to deactivate a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales order item status from the system [Soft-Delete]")]
    public class DeactivateSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Reactivates

    /// <summary>
    /// Use to reactivate a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales order item status from the system [Restore from Soft-Delete]")]
    public class ReactivateSalesOrderItemStatus : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to reactivate a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales order item status from the system [Restore from Soft-Delete]")]
    public class ReactivateSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Deletes

    /// <summary>
    /// Use to delete a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales order item status from the system [Hard-Delete]")]
    public class DeleteSalesOrderItemStatus : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to delete a specific sales order item status from the system
    /// </summary>
    [Authenticate]
    [Route("/Ordering/SalesOrderItemStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales order item status from the system [Hard-Delete]")]
    public class DeleteSalesOrderItemStatusByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Completion

    /// <summary>
    /// Results of getting sales order item statuses
    /// </summary>
    public class SalesOrderItemStatusPagedResults : PagedResults<StatusModel>
    {
        // No additional properties needed
    }
    #endregion

    #endregion
}
