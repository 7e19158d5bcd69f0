/*
 * Declares the address workflow over the address types, inheriting the contactable, nameable and
 * shared base contracts. It adds a recently-used lookup by external ID and a resolve step that
 * takes an address model and returns one.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAddressWorkflow : IWorkflowForContactableBases<IAddressModel, IAddressSearchModel, IAddress, Address>, IWorkflowForNameableBases<IAddressModel, IAddressSearchModel, IAddress, Address>, IWorkflowForBases<IAddressModel, IAddressSearchModel, IAddress, Address>, IWorkflowBaseHasAll<IAddressModel, IAddressSearchModel, IAddress, Address>, IWorkflowBaseHasMaps<Address, IAddressModel>, IWorkflowHasCache<IAddressModel>, IWorkflowBaseHasGet<IAddressModel, IAddressSearchModel>, IWorkflowBaseHasCreateUpdate<IAddressModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
	{
		IRecentlyUsedAddressModel GetRecentlyUsedAddressModel(string externalID);
		/// <summary>
		/// Input and output are both address models, and the signature does not say whether the
		/// argument itself is changed, so use the return value.
		/// </summary>
		IAddressModel ResolveAddress(IAddressModel model);
	}
}
