/*
 * Declares the country workflow over the country types, inheriting the nameable and shared base
 * contracts and adding a lookup by string code.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface ICountryWorkflow : IWorkflowForNameableBases<ICountryModel, ICountrySearchModel, ICountry, Country>, IWorkflowForBases<ICountryModel, ICountrySearchModel, ICountry, Country>, IWorkflowBaseHasAll<ICountryModel, ICountrySearchModel, ICountry, Country>, IWorkflowBaseHasMaps<Country, ICountryModel>, IWorkflowHasCache<ICountryModel>, IWorkflowBaseHasGet<ICountryModel, ICountrySearchModel>, IWorkflowBaseHasCreateUpdate<ICountryModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// The signature does not state what comes back for an unknown code.
		/// </summary>
		ICountryModel GetByCode(string code);
	}
}
