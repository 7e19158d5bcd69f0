using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using SalesInvoiceItemStatus = MileTro.DataModel.SalesInvoiceItemStatus;

namespace MileTro.Workflow
{
	public class AssociateSalesInvoiceSalesItems : AssociateSalesItemsWorkflowBase<ISalesInvoiceModel, ISalesInvoice, SalesInvoiceStatus, SalesInvoiceType, AppliedSalesInvoiceDiscount, SalesInvoiceAttribute, ISalesInvoiceItem, SalesInvoiceItem, ISalesInvoiceItemStatus, SalesInvoiceItemStatus, SalesInvoiceItemAttribute, AppliedSalesInvoiceItemDiscount, SalesInvoiceItemVariation>, IAssociateSalesInvoiceSalesItems
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesInvoiceSalesItems(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the entity database set for statuses.
		/// </summary>
		/// <returns>IDbSet&lt;InvoiceItemStatus&gt;.</returns>
		protected override IDbSet<SalesInvoiceItemStatus> GetEntityDbSetForStatuses()
		{
			return EntityContext.SalesInvoiceItemStatuses;
		}
	}
}
