namespace MileTro.Framework.Invoicing
{
    using System.Collections.Generic;
    using System.Linq;
    using MileTro.Controller;
    using MileTro.Core;
    using MileTro.Interfaces.Models;
    using MileTro.Models;
    using ServiceStack;

    [Authenticate]
    [Route( "/SalesInvoices", "POST", Summary = "Use to get multiple sales invoices" )]
    public class GetSalesInvoices : SalesInvoiceSearchModel, IReturn<SalesInvoicePagedResults>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoices/Listing", "POST", Summary = "Use to get multiple sales invoices" )]
    public class GetSalesInvoicesAsListing : SalesInvoiceSearchModel, IReturn<SalesInvoicePagedResults>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoices/ForConnect", "POST", Summary = "Use to get multiple sales invoices" )]
    public class GetSalesInvoicesForConnect : SalesInvoiceSearchModel, IReturn<List<SalesInvoiceModel>>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/{ID}", "GET", Summary = "Use to get invoice" )]
    public class GetSalesInvoice : ImplementsID, IReturn<SalesInvoiceModel>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/{Key}/Key", "GET", Summary = "Use to get invoice" )]
    public class GetSalesInvoiceByKey : ImplementsKey, IReturn<SalesInvoiceModel>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
    public class CheckSalesInvoiceExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/Create", "POST", Summary = "Use to create a new sales invoice" )]
    public class CreateSalesInvoice : SalesInvoiceModel, IReturn<SalesInvoiceModel>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/{ID}", "POST", Summary = "Use to create a new sales invoice" )]
    public class UpdateSalesInvoice : SalesInvoiceModel, IReturn<SalesInvoiceModel>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/Deactivate/{ID}", "POST", Summary = "Use to deactivate a sales invoice" )]
    public class DeactivateSalesInvoice : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/SalesInvoice/Reactivate/{ID}", "POST", Summary = "Use to reactivate a sales invoice" )]
    public class ReactivateSalesInvoice : ImplementsID, IReturn<bool>
    {
    }

    [Authenticate]
    [Route( "/Notification/InvoiceNotification/{ID}", "POST", Summary = "Use to update a specific sales invoice item" )]
    public class SendInvoiceNotification : ImplementsID
    {
    }

    public partial class SalesInvoiceService : MileTroServiceBase
    {
        /// <summary>
        /// Use to get multiple sales invoices
        /// </summary>
        public SalesInvoicePagedResults Any( GetSalesInvoices request )
        {
            return GetPagedResults( request, false );
        }

        /// <summary>
        /// Use to get multiple sales invoices as a listing only (for dropdowns)
        /// </summary>
        public SalesInvoicePagedResults Any( GetSalesInvoicesAsListing request )
        {
            return GetPagedResults( request, true );
        }

        /// <summary>
        /// Use to get multiple sales invoices for connect
        /// </summary>
        public List<SalesInvoiceModel> Any( GetSalesInvoicesForConnect request )
        {
            return Workflows.SalesInvoices.SearchForConnect( request ).Cast<SalesInvoiceModel>().ToList();
        }

        /// <summary>
        /// Use to get a specific sales invoice
        /// </summary>
        public SalesInvoiceModel Any( GetSalesInvoice request )
        {
            return Workflows.SalesInvoices.Get( request.ID ) as SalesInvoiceModel;
        }

        /// <summary>
        /// Use to get a specific sales invoice
        /// </summary>
        public SalesInvoiceModel Any( GetSalesInvoiceByKey request )
        {
            return Workflows.SalesInvoices.Get( request.Key ) as SalesInvoiceModel;
        }

        /// <summary>
        /// Checks if a sales invoice exists by a key and return the ID if it exists
        /// </summary>
        public int? Any( CheckSalesInvoiceExistsByKey request )
        {
            return Workflows.SalesInvoices.CheckExistsByKey( request.Key );
        }

        /// <summary>
        /// Use to create a new sales invoice
        /// </summary>
        public SalesInvoiceModel Any( CreateSalesInvoice request )
        {
            if ( request.SalesOrderID > 0 ) request.ID = Workflows.SalesInvoices.Create( request.SalesOrderID.Value )?.ID;
            return ( request.ID > 0 ? Workflows.SalesInvoices.Update( request ) : Workflows.SalesInvoices.Create( request ) ) as SalesInvoiceModel;
        }

        /// <summary>
        /// Use to update a specific sales invoice
        /// </summary>
        public SalesInvoiceModel Any( UpdateSalesInvoice request )
        {
            if ( request.SalesOrderID > 0 ) Workflows.SalesInvoices.Update( request.SalesOrderID.Value );
            return Workflows.SalesInvoices.Update( request ) as SalesInvoiceModel;
        }

        /// <summary>
        /// Use to deactivate a specific sales invoice
        /// </summary>
        public bool Any( DeactivateSalesInvoice request )
        {
            return Workflows.SalesInvoices.Deactivate( request.ID );
        }

        /// <summary>
        /// Use to reactivate a specific sales invoice
        /// </summary>
        public bool Any( ReactivateSalesInvoice request )
        {
            return Workflows.SalesInvoices.Reactivate( request.ID );
        }

        /// <summary>
        /// Use to send an invoice notification
        /// </summary>
        public void Any( SendInvoiceNotification request )
        {
            new NotificationController( Workflows ).SendInvoiceNotification( request.ID );
        }
    }
}
