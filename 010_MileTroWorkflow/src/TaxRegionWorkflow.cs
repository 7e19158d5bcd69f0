/*
 * Handles tax region records through the nameable workflow base, using the TaxRegions set and the
 * tax region mappers. Searches can be narrowed by RegionID. On write, Rate is copied and RegionID
 * is set from what the injected region workflow resolves. The region workflow is passed in or,
 * with the parameterless constructor, taken from the shared container.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;
using System.Linq;

namespace MileTro.Workflow
{
	public class TaxRegionWorkflow	: WorkflowForNameableBases<ITaxRegionModel, ITaxRegionSearchModel, ITaxRegion, TaxRegion>
		, ITaxRegionWorkflow
	{
		public TaxRegionWorkflow() {
			// With no arguments, the region workflow is fetched from the RegistryLoader container.
			RegionWorkflow = RegistryLoader.ContainerInstance.GetInstance<IRegionWorkflow>();
		}
		public TaxRegionWorkflow(IMileTroEntities context, IRegionWorkflow regionWorkflow) : base(context) {
			RegionWorkflow = regionWorkflow;
		}
		public TaxRegionWorkflow(IMileTroEntities context, IMileTroEntities altContext, IRegionWorkflow regionWorkflow) : base(context, altContext) {
			RegionWorkflow = regionWorkflow;
		}

		#region Overrides
		protected override IDbSet<TaxRegion> GetDbSet()
		{
			return EntityContext.TaxRegions;
		}
		public override Func<TaxRegion, ITaxRegionModel> MapFromConcreteFull { get { return BaseModelMapper.MapTaxRegionModelFromEntityFull; } }
		public override Func<TaxRegion, ITaxRegionModel> MapFromConcreteLite { get { return BaseModelMapper.MapTaxRegionModelFromEntityLite; } }
		public override Func<TaxRegion, ITaxRegionModel> MapFromConcreteList { get { return BaseModelMapper.MapTaxRegionModelFromEntityList; } }
		#endregion

		#region Injected Services
		private IRegionWorkflow RegionWorkflow { get; }
		#endregion

		#region Methods
		protected override IQueryable<TaxRegion> FilterQueryByModelExtension(IQueryable<TaxRegion> query, ITaxRegionSearchModel search)
		{
			// When RegionID is null, every row passes. When it is 3, only rows whose RegionID is 3
			// remain, on top of the base filters.
			var id = search.RegionID;
			return base.FilterQueryByModelExtension(query, search).Where(x => id == null || x.RegionID == id);
		}

		protected override void AssignAdditionalProperties(ITaxRegion entity, ITaxRegionModel model, DateTime timestamp)
		{
			// The base assignments run first, then the tax-specific fields are set.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Rate = model.Rate;
			// If Resolve finds a region, its ID is stored. If it returns null, model.RegionID is
			// used unchanged.
			entity.RegionID = RegionWorkflow.Resolve(model.RegionID, null, null)?.ID ?? model.RegionID;
		}
		#endregion
	}
}
