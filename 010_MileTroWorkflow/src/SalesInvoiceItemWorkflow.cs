/*
 * Handles sales invoice line items through the shared WorkflowForNameableBases logic, using the
 * generic sales item model and search model. Searches add filters on the parent invoice's ID and
 * key, taken from the search model's MasterID and MasterKey, and on the user external ID. The
 * constructors only hand contexts to the base. The remaining members name the entity set and the
 * mapper methods used to build models.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class SalesInvoiceItemWorkflow : WorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ISalesInvoiceItem, SalesInvoiceItem>, ISalesInvoiceItemWorkflow
	{
		/// <summary>
		/// MasterID and MasterKey are generic master fields on the sales item search model; here
		/// they identify the parent sales invoice.
		/// </summary>
		protected override IQueryable<SalesInvoiceItem> FilterQueryByModelExtension(IQueryable<SalesInvoiceItem> query, ISalesItemBaseSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
				.FilterSalesInvoiceItemsBySalesInvoiceID(search.MasterID)
				.FilterSalesInvoiceItemsBySalesInvoiceKey(search.MasterKey)
				.FilterSalesInvoiceItemsByUserExternalID(search.UserExternalID);
		}
		#region Constructors
		
		public SalesInvoiceItemWorkflow()
		{
		}

		public SalesInvoiceItemWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		public SalesInvoiceItemWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			:base(context, altContext)
		{
		}

		#endregion

		#region Abstract Implementations
		
		protected override IDbSet<SalesInvoiceItem> GetDbSet()
		{
			return EntityContext.SalesInvoiceItems;
		}

		/// <summary>
		/// The three mapping levels return the shared sales item model type but point at the
		/// invoice-specific mapper methods.
		/// </summary>
		public override Func<SalesInvoiceItem, ISalesItemBaseModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapSalesInvoiceItemModelFromEntityFull; }
		}

		public override Func<SalesInvoiceItem, ISalesItemBaseModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapSalesInvoiceItemModelFromEntityLite; }
		}

		public override Func<SalesInvoiceItem, ISalesItemBaseModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapSalesInvoiceItemModelFromEntityList; }
		}

		#endregion
	}
}
