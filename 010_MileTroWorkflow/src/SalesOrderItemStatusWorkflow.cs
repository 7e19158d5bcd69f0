/*
 * Binds sales order item status entities to the status-aware generic base. The class chooses the
 * SalesOrderItemStatuses set and the three BaseModelMapper functions that produce IStatusModel at
 * full, lite or list detail. Every constructor only forwards its context arguments to the base.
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
	public partial class SalesOrderItemStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ISalesOrderItemStatus, SalesOrderItemStatus>, ISalesOrderItemStatusWorkflow
	{
		#region Constructors
		/// <summary>
		/// A plain constructor that relies on the base's own parameterless setup.
		/// </summary>
		public SalesOrderItemStatusWorkflow() { }
		public SalesOrderItemStatusWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderItemStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// Reads EntityContext each time, so the returned set follows the context currently
		/// assigned.
		/// </summary>
		protected override IDbSet<SalesOrderItemStatus> GetDbSet()
		{
			return EntityContext.SalesOrderItemStatuses;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// Each property is evaluated on access and names the mapper for this entity; swapping one
		/// here changes what that detail level of model contains.
		/// </summary>
		public override Func<SalesOrderItemStatus, IStatusModel> MapFromConcreteFull => BaseModelMapper.MapSalesOrderItemStatusModelFromEntityFull;
		public override Func<SalesOrderItemStatus, IStatusModel> MapFromConcreteLite => BaseModelMapper.MapSalesOrderItemStatusModelFromEntityLite;
		public override Func<SalesOrderItemStatus, IStatusModel> MapFromConcreteList => BaseModelMapper.MapSalesOrderItemStatusModelFromEntityList;
		#endregion
	}
}
