/*
 * Adapts the nameable workflow base to category files: it provides the CategoryFiles entity set
 * and three mappers that turn a CategoryFile entity into an IFileModel, one each for full, lite
 * and list detail.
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
	/// Derives from WorkflowForNameableBases, taking the nameable base rather than the typable or
	/// statusable one the type and status workflows use.
	/// </summary>
	public class CategoryFileWorkflow : WorkflowForNameableBases<IFileModel, IFileSearchModel, ICategoryFile, CategoryFile>
		, ICategoryFileWorkflow
	{
		public CategoryFileWorkflow() { }
		public CategoryFileWorkflow(IMileTroEntities context) : base(context) { }
		public CategoryFileWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#region Abstract Members
		protected override IDbSet<CategoryFile> GetDbSet() { return EntityContext.CategoryFiles; }
		public override Func<CategoryFile, IFileModel> MapFromConcreteFull => BaseModelMapper.MapCategoryFileModelFromEntityFull;
		public override Func<CategoryFile, IFileModel> MapFromConcreteLite => BaseModelMapper.MapCategoryFileModelFromEntityLite;
		public override Func<CategoryFile, IFileModel> MapFromConcreteList => BaseModelMapper.MapCategoryFileModelFromEntityList;
		#endregion
	}
}
