/*
 * Connects carrier invoice records to the generic base workflow through overrides. GetDbSet picks
 * the CarrierInvoices set of the entity context, and three properties name the BaseModelMapper
 * functions that turn a CarrierInvoice entity into an ICarrierInvoiceModel at full, lite and list
 * detail.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class CarrierInvoiceWorkflow
		: WorkflowForBases<ICarrierInvoiceModel, ICarrierInvoiceSearchModel, ICarrierInvoice, CarrierInvoice>, ICarrierInvoiceWorkflow
	{
		/// <summary>
		/// The constructors only pass their contexts on to the base. The parameterless one passes
		/// none, and the two-context one hands over both unchanged.
		/// </summary>
		public CarrierInvoiceWorkflow()
			: base() { }
		public CarrierInvoiceWorkflow(IMileTroEntities context)
			: base(context) { }
		public CarrierInvoiceWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on every call, so the set comes from whatever context that
		/// property holds at that moment.
		/// </summary>
		protected override IDbSet<CarrierInvoice> GetDbSet()
		{
			return EntityContext.CarrierInvoices;
		}

		/// <summary>
		/// Each getter turns a mapper method group into a delegate, so switching a detail level to
		/// another mapping means changing only that line.
		/// </summary>
		public override Func<CarrierInvoice, ICarrierInvoiceModel> MapFromConcreteFull { get { return BaseModelMapper.MapCarrierInvoiceModelFromEntityFull; } }
		public override Func<CarrierInvoice, ICarrierInvoiceModel> MapFromConcreteLite { get { return BaseModelMapper.MapCarrierInvoiceModelFromEntityLite; } }
		public override Func<CarrierInvoice, ICarrierInvoiceModel> MapFromConcreteList { get { return BaseModelMapper.MapCarrierInvoiceModelFromEntityList; } }

	}
}
