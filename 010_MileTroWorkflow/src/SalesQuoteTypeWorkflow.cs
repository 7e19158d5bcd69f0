/*
 * Gives sales quote types a workflow on the typable base class. GetDbSet returns the
 * SalesQuoteTypes set from the entity context, and three BaseModelMapper functions convert a
 * SalesQuoteType entity into the general ITypeModel at full, lite or list detail.
 */
using System;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesQuoteTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ISalesQuoteType, SalesQuoteType>, ISalesQuoteTypeWorkflow
	{

		public SalesQuoteTypeWorkflow() { }

		public SalesQuoteTypeWorkflow(IMileTroEntities context) : base(context) { }

		public SalesQuoteTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<SalesQuoteType> GetDbSet()
		{
			return EntityContext.SalesQuoteTypes;
		}

		/// <summary>
		/// Full, Lite and List differ only in which mapper method each delegate points to.
		/// </summary>
		public override Func<SalesQuoteType, ITypeModel> MapFromConcreteFull => BaseModelMapper.MapSalesQuoteTypeModelFromEntityFull;

		public override Func<SalesQuoteType, ITypeModel> MapFromConcreteLite => BaseModelMapper.MapSalesQuoteTypeModelFromEntityLite;

		public override Func<SalesQuoteType, ITypeModel> MapFromConcreteList => BaseModelMapper.MapSalesQuoteTypeModelFromEntityList;

	}
}
