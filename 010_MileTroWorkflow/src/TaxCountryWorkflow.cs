/*
 * Handles tax country records through the nameable workflow base, using the TaxCountries set and
 * the tax country mappers. Searches can be narrowed by CountryID. On write, Rate is copied and
 * CountryID is set from whatever the country workflow resolves. The country workflow is either
 * passed in or, with the parameterless constructor, taken from the shared container.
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
	public class TaxCountryWorkflow	: WorkflowForNameableBases<ITaxCountryModel, ITaxCountrySearchModel, ITaxCountry, TaxCountry>
		, ITaxCountryWorkflow
	{
		public TaxCountryWorkflow() {
			// No dependencies arrive here, so the country workflow is fetched from the
			// RegistryLoader container.
			CountryWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICountryWorkflow>();
		}
		public TaxCountryWorkflow(IMileTroEntities context, ICountryWorkflow countryWorkflow) : base(context) {
			CountryWorkflow = countryWorkflow;
		}
		public TaxCountryWorkflow(IMileTroEntities context, IMileTroEntities altContext, ICountryWorkflow countryWorkflow) : base(context, altContext) {
			CountryWorkflow = countryWorkflow;
		}

		#region Overrides
		protected override IDbSet<TaxCountry> GetDbSet()
		{
			return EntityContext.TaxCountries;
		}
		public override Func<TaxCountry, ITaxCountryModel> MapFromConcreteFull { get { return BaseModelMapper.MapTaxCountryModelFromEntityFull; } }
		public override Func<TaxCountry, ITaxCountryModel> MapFromConcreteLite { get { return BaseModelMapper.MapTaxCountryModelFromEntityLite; } }
		public override Func<TaxCountry, ITaxCountryModel> MapFromConcreteList { get { return BaseModelMapper.MapTaxCountryModelFromEntityList; } }
		#endregion

		#region Injected Services
		private ICountryWorkflow CountryWorkflow { get; }
		#endregion

		#region Methods
		protected override IQueryable<TaxCountry> FilterQueryByModelExtension(IQueryable<TaxCountry> query, ITaxCountrySearchModel search)
		{
			// A null CountryID makes the predicate true for every row, so the search is not
			// narrowed. A value of 5 keeps only rows with CountryID 5, applied after the base
			// filters.
			var id = search.CountryID;
			return base.FilterQueryByModelExtension(query, search).Where(x => id == null || x.CountryID == id);
		}

		protected override void AssignAdditionalProperties(ITaxCountry entity, ITaxCountryModel model, DateTime timestamp)
		{
			// The base assignments run first, then the tax-specific fields are set.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Rate = model.Rate;
			// If Resolve returns an entity, its ID is stored. If it returns null, the model's
			// CountryID is kept unchanged.
			entity.CountryID = CountryWorkflow.Resolve(model.CountryID, null, null)?.ID ?? model.CountryID;
		}
		#endregion
	}
}
