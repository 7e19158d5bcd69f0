/*
 * Manages District records on top of the shared nameable-workflow base. It points the base at the
 * Districts set, adds region and code filters to searches, and sets Code and RegionID when an
 * entity is written from a model. Region lookup goes through an IRegionWorkflow. The parameterless
 * constructor takes it from the container, and the other constructors receive it as an argument,
 * so every instance has it set before any write.
 */
#region

using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

#endregion

namespace MileTro.Workflow
{
	public class DistrictWorkflow : WorkflowForNameableBases<IDistrictModel, IDistrictSearchModel, IDistrict, District>, IDistrictWorkflow
	{
		private IRegionWorkflow RegionWorkflow { get; }

		/// <summary>
		/// Applies the code filter with true as its flag and loads every match with ToList. It then
		/// maps those rows in memory and returns the first one, or null when nothing matches.
		/// </summary>
		public IDistrictModel GetByCode(String code)
		{
			return GetDbSet().FilterDistrictsByCode(code, true).ToList()
				.Select(BaseModelMapper.MapDistrictModelFromEntityFull).FirstOrDefault();
		}

		protected override IQueryable<District> FilterQueryByModelExtension(IQueryable<District> query, IDistrictSearchModel search)
		{
			// The base filters run first, and the district filters are chained onto that query.
			// The code filter here passes false, where GetByCode passes true.
			query = base.FilterQueryByModelExtension(query, search);

			return query
				.FilterDistrictsByRegionID(search.RegionID)
				.FilterDistrictsByCode(search.Code, false);
		}

		protected override void AssignAdditionalProperties(IDistrict entity, IDistrictModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.Code = model.Code;
			// The key falls back from RegionKey to the nested Region's CustomKey. The ID and name
			// are passed along as given for Resolve to match on.
			var region = RegionWorkflow.Resolve(model.RegionID, model.RegionKey ?? model.Region?.CustomKey, model.Region?.Name);
			// When no region matches, the entity keeps its existing RegionID, although Code has
			// already been overwritten.
			if (region == null) return;
			entity.RegionID = region.ID ?? 1;
		}



		public DistrictWorkflow()
		{
			// The region workflow is taken from the container here, while the other constructors
			// accept it directly.
			RegionWorkflow = RegistryLoader.ContainerInstance.GetInstance<IRegionWorkflow>();
		}

		public DistrictWorkflow(IMileTroEntities context, IRegionWorkflow regionWorkflow) : base(context)
		{
			RegionWorkflow = regionWorkflow;
		}

		public DistrictWorkflow(IMileTroEntities context, IMileTroEntities altContext, IRegionWorkflow regionWorkflow) : base(context, altContext)
		{
			RegionWorkflow = regionWorkflow;
		}

		protected override IDbSet<District> GetDbSet()
		{
			return EntityContext.Districts;
		}

		public override Func<District, IDistrictModel> MapFromConcreteFull { get { return BaseModelMapper.MapDistrictModelFromEntityFull; } }
		public override Func<District, IDistrictModel> MapFromConcreteLite { get { return BaseModelMapper.MapDistrictModelFromEntityLite; } }
		public override Func<District, IDistrictModel> MapFromConcreteList { get { return BaseModelMapper.MapDistrictModelFromEntityList; } }
	}
}
