using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// This workflow interface is for IBase and above level entities: it gathers the get, search, create, update,
	/// deactivate, reactivate, delete, map and cache members.
	/// </summary>
	public interface IWorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity> : IWorkflowBaseHasAll<TIModel, TISearchModel, TIEntity, TEntity>, IWorkflowBaseHasMaps<TEntity, TIModel>, IWorkflowHasCache<TIModel>
		where TIModel : class, IBaseModel
		where TIEntity : IBase
		where TEntity : class, TIEntity, new()
	{
		/// <summary>
		/// Resolves the instance by identifier or by the model, and creates it from the model when nothing matches.
		/// </summary>
		TIModel ResolveWithAutoGenerate(int? byID, TIModel model);
	}
}
