/*
 * Binds CompanyProductAttribute rows to the generic workflow, exposing them as IAttributeModel
 * with IAttributeSearchModel as the search type, like CompanyCategoryAttributeWorkflow. GetDbSet
 * names the CompanyProductAttributes set and the three properties name the mappers. The
 * constructors forward their contexts unchanged.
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
	public class CompanyProductAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ICompanyProductAttribute, CompanyProductAttribute>, ICompanyProductAttributeWorkflow
	{
		public CompanyProductAttributeWorkflow() : base() { }
		public CompanyProductAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyProductAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		/// <summary>
		/// The returned set must hold CompanyProductAttribute entities to match the fourth type
		/// argument, and returning a set of another entity type would not compile.
		/// </summary>
		protected override IDbSet<CompanyProductAttribute> GetDbSet()
		{
			return EntityContext.CompanyProductAttributes;
		}

		public override Func<CompanyProductAttribute, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapCompanyProductAttributeModelFromEntityFull;
		public override Func<CompanyProductAttribute, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapCompanyProductAttributeModelFromEntityLite;
		public override Func<CompanyProductAttribute, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapCompanyProductAttributeModelFromEntityList;




	}
}
