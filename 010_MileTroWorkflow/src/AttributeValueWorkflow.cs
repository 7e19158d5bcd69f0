/*
 * Adapts the general WorkflowForBases base to attribute values, supplying the AttributeValues
 * entity set and three mappers producing an IAttributeModel from an AttributeValue entity at full,
 * lite or list detail.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	/// <summary>
	/// Shares IAttributeModel and IAttributeSearchModel with the category attribute workflow, so
	/// both kinds map to the same model shape.
	/// </summary>
	public class AttributeValueWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, IAttributeValue, AttributeValue>
		, IAttributeValueWorkflow
	{
		public AttributeValueWorkflow() { }
		public AttributeValueWorkflow(IMileTroEntities context) : base(context) { }
		public AttributeValueWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		/// <summary>
		/// Reads the set through EntityContext on every call.
		/// </summary>
		protected override IDbSet<AttributeValue> GetDbSet() { return EntityContext.AttributeValues; }
		public override Func<AttributeValue, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapAttributeValueModelFromEntityFull;
		public override Func<AttributeValue, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapAttributeValueModelFromEntityLite;
		public override Func<AttributeValue, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapAttributeValueModelFromEntityList;
		#endregion
	}
}
