/*
 * Binds sales order item variation entities to the generic base workflow. It yields
 * ISalesItemVariationModel values and takes ISalesItemVariationSearchModel for searches. The class
 * provides the SalesOrderItemVariations set and three mappers, for full, lite and list detail,
 * from the entity to that model. The constructors pass one or two contexts to the base and store
 * nothing themselves.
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
	public partial class SalesOrderItemVariationWorkflow : WorkflowForBases<ISalesItemVariationModel, ISalesItemVariationSearchModel, ISalesOrderItemVariation, SalesOrderItemVariation>, ISalesOrderItemVariationWorkflow
	{
		#region Constructors
		/// <summary>
		/// The parameterless constructor calls the base's parameterless constructor and nothing
		/// more.
		/// </summary>
		public SalesOrderItemVariationWorkflow() { }
		public SalesOrderItemVariationWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderItemVariationWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// The set is taken from EntityContext on each call rather than cached.
		/// </summary>
		protected override IDbSet<SalesOrderItemVariation> GetDbSet()
		{
			return EntityContext.SalesOrderItemVariations;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// Expression-bodied overrides that give delegates to the variation mappers; the Full, Lite
		/// and List names select different BaseModelMapper methods for the same entity.
		/// </summary>
		public override Func<SalesOrderItemVariation, ISalesItemVariationModel> MapFromConcreteFull => BaseModelMapper.MapSalesOrderItemVariationModelFromEntityFull;
		public override Func<SalesOrderItemVariation, ISalesItemVariationModel> MapFromConcreteLite => BaseModelMapper.MapSalesOrderItemVariationModelFromEntityLite;
		public override Func<SalesOrderItemVariation, ISalesItemVariationModel> MapFromConcreteList => BaseModelMapper.MapSalesOrderItemVariationModelFromEntityList;
		#endregion
	}
}
