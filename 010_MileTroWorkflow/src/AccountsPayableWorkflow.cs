using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

namespace MileTro.Workflow
{
    /// <summary>
    /// Used to perform all of the Accounts Payable actions that the API will perform.
    /// </summary>
    /// <seealso cref="WorkflowBase" />
    /// <seealso cref="IAccountsPayableWorkflow" />
    public partial class AccountsPayableWorkflow : WorkflowBase, IAccountsPayableWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsPayableWorkflow"/> class.
        /// </summary>
        public AccountsPayableWorkflow()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsPayableWorkflow"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AccountsPayableWorkflow(IMileTroEntities context) : base(context)
        {
        }
    }

    /// <summary>
    /// Used to run actions that meet the API needs.
    /// </summary>
    /// <seealso cref="WorkflowBase" />
    /// <seealso cref="IAccountsPayableWorkflow" />
    public partial class AccountsPayableWorkflow
    {
        /// <summary>
        /// Searches the specified search.
        /// </summary>
        /// <param name="search">The search.</param>
        /// <param name="totalPages">The total pages.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns>IEnumerable&lt;IAccountsPayableSearchResultModel&gt;</returns>
        public IEnumerable<IAccountsPayableSearchResultModel> Search(IAccountsPayableSearchModel search, out int totalPages, out int totalCount)
        {
            return EntityContext.PurchaseOrders
                                .FilterByActive()
                                .FilterPurchaseOrdersByShippingCarrierID(search.ShippingCarrierID)
                                .FilterPurchaseOrdersByPurchaseOrderStatusID(search.PurchaseOrderStatusID)
                                .FilterPurchaseOrdersByShippingCarrierName(search.ShippingCarrierName)
                                .FilterPurchaseOrdersByPurchaseOrderStatusName(search.PurchaseOrderStatus)
                                .OrderBy(BaseSearchExtensions.OrderByID<PurchaseOrder>())
                                .FilterByPaging(search.Paging, out totalPages, out totalCount)
                                .ToList() // MySQL's EF provider can't translate the received-date subquery
                                .Select(po => new AccountsPayableSearchResultModel
                                {
                                    PurchaseOrderNumber = po.ID,
                                    OrderNumber = po.AssociatedSalesOrders.Select(sopo => sopo.SalesOrderID).FirstOrDefault(),
                                    TotalAmount = po.Total,
                                    EstimatedArrival = po.EstimatedReceiptDate,
                                    PurchaseOrderStatus = po.Status?.Description,
                                    DateRelease = po.ReleaseDate,
                                    DateReceived = po.SalesItems.Any(poi => poi.DateReceived != null) ? po.SalesItems.Where(poi => poi.DateReceived != null).Select(poi => poi.DateReceived.Value).OrderByDescending(x => x).FirstOrDefault() : (System.DateTime?)null ,
                                })
                                .ToList();
        }
    }
}
