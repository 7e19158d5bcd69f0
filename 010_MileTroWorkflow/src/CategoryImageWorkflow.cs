/*
 * Gives the generic entity workflow what it needs to serve CategoryImage rows as IFileModel
 * results: the set to read from and three mapping functions. The constructors only forward their
 * contexts to the base.
 */
using System;
using System.Data.Entity;

using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Interfaces.Providers;


namespace MileTro.Workflow
{
	public class CategoryImageWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, ICategoryImage, CategoryImage>, ICategoryImageWorkflow
	{
		public CategoryImageWorkflow() : base() { }
		public CategoryImageWorkflow(IMileTroEntities context) : base(context) { }
		public CategoryImageWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		/// <summary>
		/// Reads EntityContext on each call, so the set follows whichever context the base holds at
		/// that moment.
		/// </summary>
		protected override IDbSet<CategoryImage> GetDbSet()
		{
			return EntityContext.CategoryImages;
		}

		public override Func<CategoryImage, IFileModel> MapFromConcreteFull => BaseModelMapper.MapCategoryImageModelFromEntityFull;
		public override Func<CategoryImage, IFileModel> MapFromConcreteLite => BaseModelMapper.MapCategoryImageModelFromEntityLite;
		public override Func<CategoryImage, IFileModel> MapFromConcreteList => BaseModelMapper.MapCategoryImageModelFromEntityList;




	}
}
