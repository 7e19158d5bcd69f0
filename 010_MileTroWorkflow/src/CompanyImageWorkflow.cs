/*
 * Serves CompanyImage rows through the generic workflow, mapped to IFileModel with the same model
 * and search types that CategoryImageWorkflow uses. The class only names the set and the mappers,
 * and everything else comes from the base.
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
	public class CompanyImageWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, ICompanyImage, CompanyImage>, ICompanyImageWorkflow
	{
		public CompanyImageWorkflow() : base() { }
		public CompanyImageWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyImageWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		protected override IDbSet<CompanyImage> GetDbSet()
		{
			return EntityContext.CompanyImages;
		}

		/// <summary>
		/// Full, Lite and List map the same entity with different BaseModelMapper methods, and
		/// which one runs is chosen outside this class.
		/// </summary>
		public override Func<CompanyImage, IFileModel> MapFromConcreteFull => BaseModelMapper.MapCompanyImageModelFromEntityFull;
		public override Func<CompanyImage, IFileModel> MapFromConcreteLite => BaseModelMapper.MapCompanyImageModelFromEntityLite;
		public override Func<CompanyImage, IFileModel> MapFromConcreteList => BaseModelMapper.MapCompanyImageModelFromEntityList;




	}
}
