using System;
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
    /// Used to perform all of the Accounts Receivable actions that the API will perform.
    /// </summary>
    /// <seealso cref="WorkflowBase" />
    /// <seealso cref="IAccountsReceivableWorkflow" />
    public partial class AccountsReceivableWorkflow : WorkflowBase, IAccountsReceivableWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsReceivableWorkflow"/> class.
        /// </summary>
        public AccountsReceivableWorkflow()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsReceivableWorkflow"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AccountsReceivableWorkflow(IMileTroEntities context) : base(context)
        {
        }
    }

    /// <summary>
    /// Used to run actions that meet the API needs.
    /// </summary>
    /// <seealso cref="WorkflowBase" />
    /// <seealso cref="IAccountsReceivableWorkflow" />
    public partial class AccountsReceivableWorkflow
    {
        /// <summary>
        /// Searches the specified search model.
        /// </summary>
        /// <param name="search">The search model.</param>
        /// <param name="totalPages">The total pages.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns>List&lt;IAccountsReceivableSearchResultModel&gt;</returns>
        public List<IAccountsReceivableSearchResultModel> Search(IAccountsReceivableSearchModel search, out int totalPages, out int totalCount)
        {
            return EntityContext.SalesOrders
                                .FilterByActive()
                                .FilterByID(search.SalesOrderNumber > 0 ? search.SalesOrderNumber : (int?)null) // 0: any order
                                .FilterSalesOrdersByUserExternalID(search.AccountName)
                                .FilterSalesOrdersByBillingFirstName(search.BillingFirstName)
                                .FilterSalesOrdersByBillingLastName(search.BillingLastName)
                                .OrderBy(BaseSearchExtensions.OrderByID<SalesOrder>())
                                .FilterByPaging(search.Paging, out totalPages, out totalCount)
                                .ToList() // the rows first: the map reads their relations
                                .Select(Map)
                                .ToList<IAccountsReceivableSearchResultModel>();
        }

        /// <summary>
        /// The map
        /// </summary>
        private static readonly Func<ISalesOrder, AccountsReceivableSearchResultModel> Map = x =>
            new AccountsReceivableSearchResultModel
            {
                SalesOrderNumber = x.ID,
                SalesOrderDate = x.CreatedDate,
                PaymentAmount = x.SalesOrderPayments?.Sum(sop => sop.Payment.Amount ?? decimal.Zero) ?? 0,
                PaymentAuthorized = false,
                AccountName = x.User?.UserName,
                BillingFirstName = x.BillingContact?.FirstName ?? string.Empty,
                BillingLastName = x.BillingContact?.LastName ?? string.Empty,
                Quantity = x.SalesItems?.Sum(soi => soi.Quantity) ?? 0,
                PaymentReceived = null,
                PaymentMethodName = "",
                PaymentMethodID = 0,
                StatusName = x.Status?.Name,
                StatusID = x.StatusID,
            };
    }
}
