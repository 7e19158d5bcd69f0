/*
 * Connects CompanyProduct entities to the generic workflow, which gets its rows from GetDbSet and
 * builds ICompanyProductModel results with one of the three mapper properties. Nothing here holds
 * state: the members read from the base's context or from BaseModelMapper.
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
	public class CompanyProductWorkflow : WorkflowForBases<ICompanyProductModel, ICompanyProductSearchModel , ICompanyProduct, CompanyProduct>, ICompanyProductWorkflow
	{
		public CompanyProductWorkflow() : base() { }
		public CompanyProductWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyProductWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		protected override IDbSet<CompanyProduct> GetDbSet()
		{
			return EntityContext.CompanyProducts;
		}

		/// <summary>
		/// Each property is evaluated on access and points the base at the matching BaseModelMapper
		/// method for Full, Lite or List detail.
		/// </summary>
		public override Func<CompanyProduct, ICompanyProductModel> MapFromConcreteFull => BaseModelMapper.MapCompanyProductModelFromEntityFull;
		public override Func<CompanyProduct, ICompanyProductModel> MapFromConcreteLite => BaseModelMapper.MapCompanyProductModelFromEntityLite;
		public override Func<CompanyProduct, ICompanyProductModel> MapFromConcreteList => BaseModelMapper.MapCompanyProductModelFromEntityList;




	}
}
