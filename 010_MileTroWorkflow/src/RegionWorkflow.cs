/*
 * Manages Region records on the nameable workflow base. It points the base at the Regions set,
 * filters searches by country and code, and sets Code and CountryID on write. Country lookup goes
 * through an ICountryWorkflow, taken from the container or injected through a constructor. Unlike
 * the district write, a region write fails outright when no country resolves.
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
	public class RegionWorkflow : WorkflowForNameableBases<IRegionModel, IRegionSearchModel, IRegion, Region>, IRegionWorkflow
	{
		private ICountryWorkflow CountryWorkflow { get; }

		/// <summary>
		/// The code filter runs with true, all matches are loaded, and RegionMapper.Map is applied
		/// in memory. The first result is returned, or null when there is none.
		/// </summary>
		public IRegionModel GetByCode(String code)
		{
			return GetDbSet().FilterRegionsByCode(code, true).ToList()
				.Select(RegionMapper.Map).FirstOrDefault();
		}

		protected override IQueryable<Region> FilterQueryByModelExtension(IQueryable<Region> query, IRegionSearchModel search)
		{
			query = base.FilterQueryByModelExtension(query, search);

			// The country and code filters are chained after the base filters. Here the code
			// filter gets false as its flag.
			return query
				.FilterRegionsByCountryID(search.CountryID)
				.FilterRegionsByCode(search.Code, false);
		}


		protected override void AssignAdditionalProperties(IRegion entity, IRegionModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.Code = model.Code;
			// The country key falls back from CountryKey to the nested Country's CustomKey. The ID
			// and name are passed as given.
			var country = CountryWorkflow.Resolve(model.CountryID, model.CountryKey ?? model.Country?.CustomKey, model.Country?.Name);
			// A region cannot be written without a matching country. When this throws, entity.Code
			// has already been changed.
			if (country == null) throw new ArgumentException("Must supply a Country ID, Key or Name corresponding to a matching record");
			// If the resolved country has a null ID, CountryID becomes 1.
			entity.CountryID = country.ID ?? 1;
		}



		public RegionWorkflow()
		{
			// The parameterless constructor fetches the country workflow from the container, while
			// the other constructors receive it as an argument.
			CountryWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICountryWorkflow>();
		}

		public RegionWorkflow(IMileTroEntities context, ICountryWorkflow countryWorkflow) : base(context)
		{
			CountryWorkflow = countryWorkflow;
		}

		public RegionWorkflow(IMileTroEntities context, IMileTroEntities altContext, ICountryWorkflow countryWorkflow) : base(context, altContext)
		{
			CountryWorkflow = countryWorkflow;
		}



		protected override IDbSet<Region> GetDbSet()
		{
			return EntityContext.Regions;
		}

		public override Func<Region, IRegionModel> MapFromConcreteFull { get { return BaseModelMapper.MapRegionModelFromEntityFull; } }
		public override Func<Region, IRegionModel> MapFromConcreteLite { get { return BaseModelMapper.MapRegionModelFromEntityLite; } }
		public override Func<Region, IRegionModel> MapFromConcreteList { get { return BaseModelMapper.MapRegionModelFromEntityList; } }
	}
}
