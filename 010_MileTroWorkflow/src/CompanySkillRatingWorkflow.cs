/*
 * Binds the generic WorkflowForBases to company skill ratings by giving the base class the entity
 * set to work on and the three mapper functions that turn a CompanySkillRating entity into an
 * ICompanySkillRatingModel. The constructors only forward their contexts, so the class keeps no
 * state of its own.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class CompanySkillRatingWorkflow : WorkflowForBases<ICompanySkillRatingModel, ICompanySkillRatingSearchModel, ICompanySkillRating, CompanySkillRating>, ICompanySkillRatingWorkflow
	{
		public CompanySkillRatingWorkflow() : base() { }
		public CompanySkillRatingWorkflow(IMileTroEntities context) : base(context) { }
		public CompanySkillRatingWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// The set is read from EntityContext on every call rather than cached in this class.
		/// </summary>
		protected override IDbSet<CompanySkillRating> GetDbSet() { return EntityContext.CompanySkillRatings; }

		public override Func<CompanySkillRating, ICompanySkillRatingModel> MapFromConcreteFull { get { return BaseModelMapper.MapCompanySkillRatingModelFromEntityFull; } }
		public override Func<CompanySkillRating, ICompanySkillRatingModel> MapFromConcreteLite { get { return BaseModelMapper.MapCompanySkillRatingModelFromEntityLite; } }
		public override Func<CompanySkillRating, ICompanySkillRatingModel> MapFromConcreteList { get { return BaseModelMapper.MapCompanySkillRatingModelFromEntityList; } }
	}
}
