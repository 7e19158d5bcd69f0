/*
 * Binds sales order status entities to the status-aware generic base. It names the
 * SalesOrderStatuses set and three mappers from SalesOrderStatus to IStatusModel at full, lite or
 * list detail. The constructors forward the main and alternate contexts to the base unchanged.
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
	public partial class SalesOrderStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesOrderStatus, SalesOrderStatus>, ISalesOrderStatusWorkflow
	{
		#region Constructors
		/// <summary>
		/// With no arguments, the base's parameterless constructor handles context setup.
		/// </summary>
		public SalesOrderStatusWorkflow() { }
		public SalesOrderStatusWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// EntityContext is consulted on every call, so the set always matches the current context.
		/// </summary>
		protected override IDbSet<SalesOrderStatus> GetDbSet()
		{
			return EntityContext.SalesOrderStatuses;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// Each mapping property returns the BaseModelMapper method for its detail level, evaluated
		/// again on every access.
		/// </summary>
		public override Func<SalesOrderStatus, IStatusModel> MapFromConcreteFull => BaseModelMapper.MapSalesOrderStatusModelFromEntityFull;
		public override Func<SalesOrderStatus, IStatusModel> MapFromConcreteLite => BaseModelMapper.MapSalesOrderStatusModelFromEntityLite;
		public override Func<SalesOrderStatus, IStatusModel> MapFromConcreteList => BaseModelMapper.MapSalesOrderStatusModelFromEntityList;
		#endregion
	}
}
