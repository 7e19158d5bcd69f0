/*
 * Adapts WorkflowForBases to category attributes by supplying the CategoryAttributes entity set
 * and the full, lite and list mappers from a CategoryAttribute entity to IAttributeModel.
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
	/// Uses the same model and search model types as the attribute value workflow while binding a
	/// different entity and interface.
	/// </summary>
	public class CategoryAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ICategoryAttribute, CategoryAttribute>
		, ICategoryAttributeWorkflow
	{
		public CategoryAttributeWorkflow() { }
		public CategoryAttributeWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Passes both contexts through to the base in the order received.
		/// </summary>
		public CategoryAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		protected override IDbSet<CategoryAttribute> GetDbSet() { return EntityContext.CategoryAttributes; }
		public override Func<CategoryAttribute, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapCategoryAttributeModelFromEntityFull;
		public override Func<CategoryAttribute, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapCategoryAttributeModelFromEntityLite;
		public override Func<CategoryAttribute, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapCategoryAttributeModelFromEntityList;
		#endregion
	}
}
