/*
 * Connects the generic base workflow to sales invoice attribute rows. It exposes them through the
 * shared IAttributeModel and IAttributeSearchModel types, which the invoice item attribute
 * workflow also uses. Only the entity set and the SalesInvoiceAttribute mapper functions set this
 * workflow apart.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;
using System;
using System.Data.Entity;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesInvoiceAttributeWorkflow
		: WorkflowForBases<Interfaces.Models.IAttributeModel, IAttributeSearchModel, ISalesInvoiceAttribute, SalesInvoiceAttribute>
		, ISalesInvoiceAttributeWorkflow
	{
		public SalesInvoiceAttributeWorkflow() { }
		public SalesInvoiceAttributeWorkflow( IMileTroEntities context ) : base( context ) { }
		public SalesInvoiceAttributeWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is read from EntityContext each time, so swapping the base's context changes
		/// which set is used.
		/// </summary>
		protected override IDbSet<SalesInvoiceAttribute> GetDbSet() { return EntityContext.SalesInvoiceAttributes; }

		/// <summary>
		/// Full, lite and list are three detail levels of the same row-to-model conversion.
		/// </summary>
		public override Func<DataModel.SalesInvoiceAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesInvoiceAttributeModelFromEntityFull; } }
		public override Func<DataModel.SalesInvoiceAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesInvoiceAttributeModelFromEntityLite; } }
		public override Func<DataModel.SalesInvoiceAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesInvoiceAttributeModelFromEntityList; } }
	}
}
