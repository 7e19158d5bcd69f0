/*
 * Connects the generic base workflow to inter-region rows. It supplies the entity set and three
 * mappers that build an IInterRegionModel at full, lite or list detail. The constructors only
 * forward the chosen contexts to the base.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;
using System;
using System.Data.Entity;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class InterRegionWorkflow
		: WorkflowForBases<IInterRegionModel, IInterRegionSearchModel, IInterRegion, InterRegion>
		, IInterRegionWorkflow
	{
		public InterRegionWorkflow() { }
		public InterRegionWorkflow( IMileTroEntities context ) : base( context ) { }
		public InterRegionWorkflow( IMileTroEntities context, IMileTroEntities altContext ) : base( context, altContext ) { }

		/// <summary>
		/// The set is taken from EntityContext at call time, not stored, so it always matches the
		/// context the base currently holds.
		/// </summary>
		protected override IDbSet<InterRegion> GetDbSet() { return EntityContext.InterRegions; }

		/// <summary>
		/// Each getter hands back a static mapper method from BaseModelMapper as a delegate; the
		/// three differ only in how much detail they copy.
		/// </summary>
		public override Func<DataModel.InterRegion, IInterRegionModel> MapFromConcreteFull { get { return BaseModelMapper.MapInterRegionModelFromEntityFull; } }
		public override Func<DataModel.InterRegion, IInterRegionModel> MapFromConcreteLite { get { return BaseModelMapper.MapInterRegionModelFromEntityLite; } }
		public override Func<DataModel.InterRegion, IInterRegionModel> MapFromConcreteList { get { return BaseModelMapper.MapInterRegionModelFromEntityList; } }
	}
}
