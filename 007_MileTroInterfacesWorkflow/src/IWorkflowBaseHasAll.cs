using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// IWorkflow for base interfaces, with every get, create, update, deactivate, reactivate and delete member.
	/// </summary>
	public interface IWorkflowBaseHasAll<TIModel, TISearchModel, TIEntity, TEntity> : IWorkflowBaseHasGet<TIModel, TISearchModel>, IWorkflowBaseHasCreateUpdate<TIModel>, IWorkflowBaseHasDeactivate, IWorkflowBaseHasReactivate, IWorkflowBaseHasDelete
		where TIModel : IBaseModel
		where TIEntity : IBase
		where TEntity : class, TIEntity, new()
	{
	}
}
