using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// This workflow interface is for IContactableBase entities, e.g. Works for IContactableBase, INameableBase, IBase
	/// </summary>
	public interface IWorkflowForContactableBases<TIModel, TISearchModel, TIEntity, TEntity> : IWorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, IContactableBaseModel
		where TIEntity : IContactableBase
		where TEntity : class, TIEntity, new()
	{
	}
}
