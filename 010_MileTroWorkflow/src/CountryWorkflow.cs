/*
 * Reads and writes countries through the shared nameable workflow base, adding lookup and search
 * by country code. Both GetByCode and the search override filter with FilterCountriesByCode but
 * pass a different flag value. Saving copies Code onto the entity after the base class has
 * assigned its own properties.
 */
namespace MileTro.Workflow
{
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Workflow;
	using MileTro.Mapper;
	using MileTro.Models;
	using MileTro.Searching;
	using System;
	using System.Data.Entity;
    using System.Diagnostics.Contracts;
    using System.Linq;

	public class CountryWorkflow : WorkflowForNameableBases<ICountryModel, ICountrySearchModel, ICountry, DataModel.Country>, ICountryWorkflow
	{
		public ICountryModel GetByCode(string code)
		{
			// ToList runs the query before CountryMapper.Map is applied, so the mapping happens in
			// memory; null is returned when nothing matches.
			return GetDbSet().FilterCountriesByCode(code, true).ToList()
				.Select(CountryMapper.Map)
				.FirstOrDefault();
		}

		protected override IQueryable<DataModel.Country> FilterQueryByModelExtension(IQueryable<DataModel.Country> query, ICountrySearchModel search)
		{
			// Applies the base filters first, then narrows by search.Code.
			return base.FilterQueryByModelExtension(query, search).FilterCountriesByCode(search.Code, false);
		}

		protected override void AssignAdditionalProperties(ICountry entity, ICountryModel model, DateTime timestamp)
		{
			// Base assignment runs first so that Code is set on top of it.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Code = model.Code;
		}

		public CountryWorkflow() : base() { }

		public CountryWorkflow(IMileTroEntities context) : base(context) { }

		public CountryWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<DataModel.Country> GetDbSet()
		{
			return EntityContext.Countries;
		}

		public override Func<DataModel.Country, ICountryModel> MapFromConcreteFull => BaseModelMapper.MapCountryModelFromEntityFull;
		public override Func<DataModel.Country, ICountryModel> MapFromConcreteLite => BaseModelMapper.MapCountryModelFromEntityLite;
		public override Func<DataModel.Country, ICountryModel> MapFromConcreteList => BaseModelMapper.MapCountryModelFromEntityList;
	}
}
