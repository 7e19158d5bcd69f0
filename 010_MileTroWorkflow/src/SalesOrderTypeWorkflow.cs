/*
 * Binds sales order type entities to the type-aware generic base, WorkflowForTypableBases. It
 * gives the base the SalesOrderTypes set and three mappers from SalesOrderType to ITypeModel at
 * full, lite or list detail. The constructors pass the contexts straight through.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Interfaces.Workflow;
using MileTro.Workflow;

namespace MileTro.Workflow
{
	public partial class SalesOrderTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ISalesOrderType, SalesOrderType>, ISalesOrderTypeWorkflow
	{
		#region Constructors
		/// <summary>
		/// Runs only the base's parameterless constructor.
		/// </summary>
		public SalesOrderTypeWorkflow() { }
		public SalesOrderTypeWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// Looked up from EntityContext on each call, with no cached copy.
		/// </summary>
		protected override IDbSet<SalesOrderType> GetDbSet()
		{
			return EntityContext.SalesOrderTypes;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// The three overrides name the type mappers for each detail level and are re-evaluated
		/// whenever read.
		/// </summary>
		public override Func<SalesOrderType, ITypeModel> MapFromConcreteFull => BaseModelMapper.MapSalesOrderTypeModelFromEntityFull;
		public override Func<SalesOrderType, ITypeModel> MapFromConcreteLite => BaseModelMapper.MapSalesOrderTypeModelFromEntityLite;
		public override Func<SalesOrderType, ITypeModel> MapFromConcreteList => BaseModelMapper.MapSalesOrderTypeModelFromEntityList;
		#endregion
	}
}
