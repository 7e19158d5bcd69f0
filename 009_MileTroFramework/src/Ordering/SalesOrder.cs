using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Controller;
using MileTro.Interfaces.Workflow;
using MileTro.Models;

namespace MileTro.Framework.Ordering
{
    #region Sales Orders

    #region Gets

    /// <summary>
    /// Use to get multiple sales orders
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/SalesOrders", "POST", Summary = "Use to get multiple sales orders")]
    public class GetSalesOrders : SalesOrderSearchModel, IReturn<SalesOrderPagedResults>
    {
        // No additional criteria is required, the properties set above are all that is needed (startIndex)
    }

    /// <summary>
    /// Use to get multiple sales orders
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/SalesOrders/ForConnect", "POST", Summary = "Use to get multiple sales orders")]
    public class GetSalesOrdersForConnect : SalesOrderSearchModel, IReturn<List<SalesOrderModel>>
    {
        // No additional criteria is required, the properties set above are all that is needed (startIndex)
    }
    /// <summary>
    /// Use to get multiple sales orders
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/SalesOrders/Listing", "POST", Summary = "Use to get multiple sales orders")]
    public class GetSalesOrdersAsListing : SalesOrderSearchModel, IReturn<SalesOrderPagedResults>
    {
        // No additional criteria is required, the properties set above are all that is needed (startIndex)
    }

    #endregion

    #region Creates

    /// <summary>
    /// Use to create a new sales order
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/Create", "POST", Summary = "Use to create a new sales order")]
    public class CreateSalesOrder : SalesOrderModel, IReturn<SalesOrderModel>
    {
        // No additional criteria is required, the properties set above are all that is needed
    }

    #endregion

    #region Checks

    /// <summary>
    /// Use to check if a sales order exists and return the key
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckSalesOrderExistsByKey : ImplementsKey, IReturn<int?>
    {
        // No additional criteria is required, the properties set above are all that is needed (key)
    }

    #endregion

    #region Get/Updates

    /// <summary>
    /// Use to get a specific sales order
    /// </summary>
    [Authenticate]
    [ApiAttribute(Description = "Get Sales Order")]
    [Route("/SalesOrder/{ID}", "GET", Summary = "Use to get a specific sales order")]
    public class GetSalesOrder : ImplementsID, IReturn<SalesOrderModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to get a specific sales order
    /// </summary>
    [Authenticate]
    [ApiAttribute(Description = "Get Sales Order")]
    [Route("/SalesOrder/{Key}/Key", "GET", Summary = "Use to get a specific sales order")]
    public class GetSalesOrderByKey : ImplementsKey, IReturn<SalesOrderModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    /// <summary>
    /// Use to update a specific sales order
    /// </summary>
    [Authenticate]
    [ApiAttribute(Description = "Update A Specific Sales Order")]
    [Route("/SalesOrder/{ID}", "POST", Summary = "Use to update a specific sales order item")]
    public class UpdateSalesOrder : SalesOrderModel, IReturn<SalesOrderModel>
    {
        // No additional criteria is required, the properties set above are all that is needed
    }

    #endregion

    #region Deactivates

    /// <summary>
    /// Use to deactivate a sales order in the system
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/{ID}/Deactivate", "Post", Summary = "Use to deactivate a sales order in the system")]
    public class DeactivateSalesOrder : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    #endregion

    #region Split Orders
    /// <summary>
    /// Use to split a sales order into sub orders based on its item statuses
    /// </summary>
    [Authenticate]
    [Route("/SalesOrder/SplitSalesOrder/{ID}", "GET", Summary = "Use to get history of sales orders")]
    public class SplitSalesOrder : ImplementsID, IReturn<SplitSalesOrderResult>
    {
            // No additional criteria is required, the properties set above are all that is needed (ID)
    }
    #endregion

    #region Completions

    /// <summary>
    /// Manages calls to the sales order processes
    /// </summary>
    public partial class SalesOrderService : MileTroServiceBase
    {
        #region Gets
        
        /// <summary>
        /// Use to get multiple sales orders
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderPagedResults Any(GetSalesOrders request)
        {
            return GetPagedResults(request, false);
        }

        /// <summary>
        /// Use to get multiple sales orders
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<SalesOrderModel> Any(GetSalesOrdersForConnect request)
        {
            return Workflows.SalesOrders.SearchForConnect(request).Cast<SalesOrderModel>().ToList();
        }

        /// <summary>
        /// Use to get multiple sales orders as a listing only (for dropdowns)
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderPagedResults Any(GetSalesOrdersAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// Use to get a specific sales order
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderModel Any(GetSalesOrder request)
        {
            return (SalesOrderModel)Workflows.SalesOrders.Get(request.ID);
        }

        /// <summary>
        /// Use to get a specific sales order by key
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderModel Any(GetSalesOrderByKey request)
        {
            return (SalesOrderModel)Workflows.SalesOrders.Get(request.Key);
        }

        /// <summary>
        /// Use to check if a sales order exists and return the ID
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int? Any(CheckSalesOrderExistsByKey request)
        {
            return Workflows.SalesOrders.CheckExistsByKey(request.Key);
        }
        #endregion

        #region Creates
        /// <summary>
        /// Use to create a new sales order
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderModel Any(CreateSalesOrder request)
        {
            return (SalesOrderModel)Workflows.SalesOrders.Create(request);
        }
        #endregion

        #region Updates
        /// <summary>
        /// Use to update a sales order
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SalesOrderModel Any(UpdateSalesOrder request)
        {
            return (SalesOrderModel)Workflows.SalesOrders.Update(request);
        }
        #endregion

        #region Deactivates/Reactivates

        /// <summary>
        /// Use to deactivate a specific sales order
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(DeactivateSalesOrder request)
        {
            return Workflows.SalesOrders.Deactivate(request.ID);
        }

        #endregion

        #region Fulfillment

        public SplitSalesOrderResult Any(SplitSalesOrder request)
        {
            return (SplitSalesOrderResult)Workflows.SalesOrders.SplitSalesOrderIntoSubOrdersBasedOnItemStatuses(request.ID);
        }
        #endregion
    }
    #endregion

    #endregion
}
