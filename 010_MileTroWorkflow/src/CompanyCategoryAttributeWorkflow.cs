/*
 * Binds the generic entity workflow to CompanyCategoryAttribute rows, returned as IAttributeModel
 * and searched with IAttributeSearchModel. The base receives the set through GetDbSet and turns
 * rows into models with the Full, Lite or List mapper. This class adds no logic of its own.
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
	public class CompanyCategoryAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ICompanyCategoryAttribute, CompanyCategoryAttribute>, ICompanyCategoryAttributeWorkflow
	{
		public CompanyCategoryAttributeWorkflow() : base() { }
		public CompanyCategoryAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public CompanyCategoryAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		protected override IDbSet<CompanyCategoryAttribute> GetDbSet()
		{
			return EntityContext.CompanyCategoryAttributes;
		}

		/// <summary>
		/// Each level points to its own BaseModelMapper method. The model type is shared with
		/// CompanyProductAttributeWorkflow, so both give callers the same IAttributeModel shape.
		/// </summary>
		public override Func<CompanyCategoryAttribute, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapCompanyCategoryAttributeModelFromEntityFull;
		public override Func<CompanyCategoryAttribute, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapCompanyCategoryAttributeModelFromEntityLite;
		public override Func<CompanyCategoryAttribute, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapCompanyCategoryAttributeModelFromEntityList;




	}
}
