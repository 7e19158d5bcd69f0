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
  public interface IWorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity> : IWorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity>
    where TIModel : class, INameableBaseModel
    where TIEntity : INameableBase
    where TEntity : class, TIEntity, new()
  {
    /// <summary>
    /// Gets the by name.
    /// </summary>
    /// <param name="name">The name.</param>
    TIModel GetByName(string name);

    /// <summary>
    /// Resolves the specified by identifier, if not found then creates/assigns/saves new instance with optional name.
    /// </summary>
    /// <param name="byID">The by identifier.</param>
    /// <param name="byKey">The by key.</param>
    /// <param name="byName">Name of the by.</param>
    TIModel Resolve(int? byID, string byKey, string byName);

    /// <summary>
    /// Resolves the instance, if not found and assuming an auto-generate model is passed, then automatically create a new item. Use case would be importing auto-generated stuff.
    /// </summary>
    /// <param name="doThrowIfNull">If true [do throw if null].</param>
    TIModel ResolveWithAutoGenerate(int? byID, TIModel model, bool doThrowIfNull);
  }
}
