/*
 * Connects review type records to the typable variant of the base workflow. Unlike the other
 * workflows here, its model and search types are the shared ITypeModel and ITypeSearchModel rather
 * than review-type-specific ones. The entity set and the three mappers are still specific to
 * ReviewType.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class ReviewTypeWorkflow
		: WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IReviewType, ReviewType>, IReviewTypeWorkflow
	{
		/// <summary>
		/// The constructors only forward their contexts to the base.
		/// </summary>
		public ReviewTypeWorkflow()
			: base() { }
		public ReviewTypeWorkflow(IMileTroEntities context)
			: base(context) { }
		public ReviewTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on each call.
		/// </summary>
		protected override IDbSet<ReviewType> GetDbSet()
		{
			return EntityContext.ReviewTypes;
		}

		/// <summary>
		/// Each mapper returns the general ITypeModel, so callers get review types through the same
		/// model shape used for other type tables.
		/// </summary>
		public override Func<ReviewType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapReviewTypeModelFromEntityFull; } }
		public override Func<ReviewType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapReviewTypeModelFromEntityLite; } }
		public override Func<ReviewType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapReviewTypeModelFromEntityList; } }

	}
}
