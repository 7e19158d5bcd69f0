/*
 * Serves CompanySkill rows as ICompanySkillModel results. Unlike the other workflows here, it
 * derives from WorkflowForNameableBases rather than WorkflowForBases. It supplies only the
 * CompanySkills set and the three mappers.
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
	public class CompanySkillWorkflow : WorkflowForNameableBases<ICompanySkillModel, ICompanySkillSearchModel , ICompanySkill, CompanySkill>, ICompanySkillWorkflow
	{
		public CompanySkillWorkflow() : base() { }
		public CompanySkillWorkflow(IMileTroEntities context) : base(context) { }
		public CompanySkillWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		/// <summary>
		/// Reads CompanySkills from the base's EntityContext each time it is called.
		/// </summary>
		protected override IDbSet<CompanySkill> GetDbSet()
		{
			return EntityContext.CompanySkills;
		}

		public override Func<CompanySkill, ICompanySkillModel> MapFromConcreteFull => BaseModelMapper.MapCompanySkillModelFromEntityFull;
		public override Func<CompanySkill, ICompanySkillModel> MapFromConcreteLite => BaseModelMapper.MapCompanySkillModelFromEntityLite;
		public override Func<CompanySkill, ICompanySkillModel> MapFromConcreteList => BaseModelMapper.MapCompanySkillModelFromEntityList;




	}
}
