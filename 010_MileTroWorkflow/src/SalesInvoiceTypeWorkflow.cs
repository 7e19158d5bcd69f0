/*
 * Provides the sales-invoice-type workflow on WorkflowForTypableBases, closing it over ITypeModel,
 * ITypeSearchModel, ISalesInvoiceType and DataModel.SalesInvoiceType. Its shape matches the
 * library-type workflow; only the entity types, the SalesInvoiceTypes set and the three selected
 * mapper methods differ.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class SalesInvoiceTypeWorkflow : WorkflowForTypableBases
        <ITypeModel, ITypeSearchModel, ISalesInvoiceType, DataModel.SalesInvoiceType>, ISalesInvoiceTypeWorkflow
    {
        #region Constructor and DI

        public SalesInvoiceTypeWorkflow() : base() { }

        public SalesInvoiceTypeWorkflow(IMileTroEntities context) : base(context) { }

        public SalesInvoiceTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

        #endregion

        #region Methods

        protected override IDbSet<DataModel.SalesInvoiceType> GetDbSet()
		{
			return EntityContext.SalesInvoiceTypes;
		}

		#endregion

		#region Maps to objects

		/// <summary>
		/// Lite and List select mapper methods distinct from Full; which variant is requested for a
		/// given call is not decided in this class.
		/// </summary>
		public override Func<DataModel.SalesInvoiceType, ITypeModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapSalesInvoiceTypeModelFromEntityFull; }
		}
		public override Func<DataModel.SalesInvoiceType, ITypeModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapSalesInvoiceTypeModelFromEntityLite; }
		}
		public override Func<DataModel.SalesInvoiceType, ITypeModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapSalesInvoiceTypeModelFromEntityList; }
		}

		#endregion
	}
}
