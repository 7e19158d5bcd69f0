/*
 * Specialises the typable workflow base for attribute types by naming the AttributeTypes set and
 * three AttributeType-to-ITypeModel mappers for the full, lite and list views.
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
	public class AttributeTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IAttributeType, AttributeType>
		, IAttributeTypeWorkflow
	{
		public AttributeTypeWorkflow() { }
		/// <summary>
		/// Forwards the one supplied context to the base constructor unchanged.
		/// </summary>
		public AttributeTypeWorkflow(IMileTroEntities context) : base(context) { }
		public AttributeTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		protected override IDbSet<AttributeType> GetDbSet() { return EntityContext.AttributeTypes; }
		/// <summary>
		/// The expression-bodied property yields a delegate to the BaseModelMapper method each time
		/// it is read.
		/// </summary>
		public override Func<AttributeType, ITypeModel> MapFromConcreteFull => BaseModelMapper.MapAttributeTypeModelFromEntityFull;
		public override Func<AttributeType, ITypeModel> MapFromConcreteLite => BaseModelMapper.MapAttributeTypeModelFromEntityLite;
		public override Func<AttributeType, ITypeModel> MapFromConcreteList => BaseModelMapper.MapAttributeTypeModelFromEntityList;
		#endregion
	}
}
