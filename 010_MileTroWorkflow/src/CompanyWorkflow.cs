/*
 * Connects Company entities to the generic workflow. GetDbSet points it at the Companies set, and
 * the three properties choose how each Company becomes an ICompanyModel. The constructors pass
 * one, two or no contexts up to the base.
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
	public class CompanyWorkflow : WorkflowForBases<ICompanyModel, ICompanySearchModel , ICompany, Company>, ICompanyWorkflow
	{
		public CompanyWorkflow() : base() { }
		public CompanyWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		protected override IDbSet<Company> GetDbSet()
		{
			return EntityContext.Companies;
		}

		/// <summary>
		/// Full, Lite and List each map to their own BaseModelMapper method for Company.
		/// </summary>
		public override Func<Company, ICompanyModel> MapFromConcreteFull => BaseModelMapper.MapCompanyModelFromEntityFull;
		public override Func<Company, ICompanyModel> MapFromConcreteLite => BaseModelMapper.MapCompanyModelFromEntityLite;
		public override Func<Company, ICompanyModel> MapFromConcreteList => BaseModelMapper.MapCompanyModelFromEntityList;




	}
}
