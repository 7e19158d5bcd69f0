using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.DataModel;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// This workflow interface is for INameableBase and above level entities, e.g. Works for INameableBase, SecurityBase, IBase
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.INameableBase" />
  public interface IWorkflowForTypableBases<TIModel, TISearchModel, TIEntity, TEntity> : IWorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>
    where TIModel : class, ITypableBaseModel
    where TIEntity : ITypableBase
    where TEntity : class, TIEntity, new()
  {
    /// <summary>
    /// Gets by displayname.
    /// </summary>
    /// <param name="name">The name.</param>
    TIModel GetByDisplayName(string name);

    /// <summary>
    /// Resolves the specified by identifier.
    /// </summary>
    /// <param name="byID">The by identifier.</param>
    /// <param name="byKey">The by key.</param>
    /// <param name="byName">Name of the by.</param>
    TIModel Resolve(int? byID, string byKey, string byName, string byDisplayName);
  }
}
