/*
 * Connects CompanyCategory entities to the generic workflow, which uses GetDbSet as its data
 * source and the three mapper properties to build ICompanyCategoryModel results. The three
 * constructors differ only in which contexts they pass up, and altContext is handed over
 * untouched.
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
	public class CompanyCategoryWorkflow : WorkflowForBases<ICompanyCategoryModel, ICompanyCategorySearchModel , ICompanyCategory, CompanyCategory>, ICompanyCategoryWorkflow
	{
		public CompanyCategoryWorkflow() : base() { }
		public CompanyCategoryWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyCategoryWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		/// <summary>
		/// Returns the CompanyCategories set of whatever EntityContext the base exposes, so nothing
		/// here keeps its own reference to the set.
		/// </summary>
		protected override IDbSet<CompanyCategory> GetDbSet()
		{
			return EntityContext.CompanyCategories;
		}

		public override Func<CompanyCategory, ICompanyCategoryModel> MapFromConcreteFull => BaseModelMapper.MapCompanyCategoryModelFromEntityFull;
		public override Func<CompanyCategory, ICompanyCategoryModel> MapFromConcreteLite => BaseModelMapper.MapCompanyCategoryModelFromEntityLite;
		public override Func<CompanyCategory, ICompanyCategoryModel> MapFromConcreteList => BaseModelMapper.MapCompanyCategoryModelFromEntityList;




	}
}
